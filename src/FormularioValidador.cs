/*
 * Runs a Windows Forms screen that checks the structure of a text file against a file type the
 * user picks. On load, the type list is filled from ValidadorArchivo and a short code is
 * registered for each type. The user picks a type, which clears earlier results, then picks a file
 * through the dialog and presses Validar. The click handler checks the inputs and passes the
 * dialog and chosen type to ValidadorArchivo.Validar. It then shows a success label with a check
 * icon, or fills the grid with one row per error message. Cancel and a type change reset the form
 * and the validator's error messages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ValidarEstructuraArchivosZALVINIA
{
    public partial class FormularioValidador : Form
    {
        public FormularioValidador()
        {
            // Builds the controls and wires Load, KeyUp, the help button and the button and combo
            // handlers below.
            InitializeComponent();
        }

        private void FormularioValidador_Load(object sender, System.EventArgs e)
        {
            // Se carga la extension del filtro para el buscador
            openFileDialog1.Filter = "TXT files (*.txt)|*.txt";

            // Se cargan los nombres de los archivos
            ddlTipoArchivo.Items.Add("-Seleccione-");
            // The placeholder is added first, so each description sits one index above its
            // position in this list; BtnValidar_Click relies on that offset.
            foreach (string nombre in ValidadorArchivo.GetEnumDescriptionsAsList())
            {
                ddlTipoArchivo.Items.Add(nombre);
            }
            ddlTipoArchivo.SelectedItem = "-Seleccione-";
            // The style is set after the placeholder is selected, and DropDownList stops typed
            // text, so SelectedItem is always one of the listed strings.
            ddlTipoArchivo.DropDownStyle = ComboBoxStyle.DropDownList;

            // Se limpian y desactivan datos en text box
            txtRutaArchivo.Text = string.Empty;
            // With the box disabled, a path only gets in through BtnCargarArchivo_Click.
            txtRutaArchivo.Enabled = false;

            // Se limpian y desactivan datos en text label de mensaje
            lblMensaje.Visible = false;
            lblMensaje.Text = string.Empty;

            // Se desactiva el icono de check
            imgCheck.Visible = false;

            // Asiganmos el valor del Archivo y su abreviatura
            ValidadorArchivo.ArchivoData[] types = new[]{
                new ValidadorArchivo.ArchivoData("AM", ValidadorArchivo.TipoArchivo.AutodeterminacionMensual),
                new ValidadorArchivo.ArchivoData("AR", ValidadorArchivo.TipoArchivo.AutodeterminacionRetroactiva),
                new ValidadorArchivo.ArchivoData("NV", ValidadorArchivo.TipoArchivo.NovedadesDelPeriodo),
                new ValidadorArchivo.ArchivoData("RT", ValidadorArchivo.TipoArchivo.RectificativaIR13),
            };

            // Registers a two-letter code for each of the four file types with ValidadorArchivo
            // before any validation can run.
            ValidadorArchivo.AgregarAbreviaciones(types);
        }

        private void DdlTipoArchivo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtRutaArchivo.Text = string.Empty;

            lblMensaje.Text = string.Empty;
            lblMensaje.Visible = false;

            imgCheck.Visible = false;

            // A new type invalidates any earlier result, so the grid is unbound along with the
            // message and icon.
            dgvResultadoValidacion.DataSource = null;

            // Eliminamos los mensajes de errores
            ValidadorArchivo.LimpiarMensajeErrores();
        }

        private void BtnCargarArchivo_Click(object sender, System.EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            // If the dialog is cancelled, the previous path and message stay as they were.
            if (result == DialogResult.OK)
            {
                txtRutaArchivo.Text = openFileDialog1.FileName;

                // Lipiamos el mensaje
                lblMensaje.Text = string.Empty;
                lblMensaje.Visible = false;
            }
        }

        private void BtnValidar_Click(object sender, System.EventArgs e)
        {
            // Validaciones
            // Todos los parametros vacios
            if (ddlTipoArchivo.SelectedItem.ToString() == "-Seleccione-" && txtRutaArchivo.Text == string.Empty)
            {
                lblMensaje.Visible = true;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                lblMensaje.Text = "Todos los parámetros son requeridos.";

                imgCheck.Visible = false;

                return;
            }

            // Falta el tipo de archivo
            else if (ddlTipoArchivo.SelectedItem.ToString() == "-Seleccione-")
            {
                lblMensaje.Visible = true;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                lblMensaje.Text = "El tipo de archivo es requerido.";

                imgCheck.Visible = false;

                return;
            }

            // Falta el archivo
            else if (txtRutaArchivo.Text == string.Empty)
            {
                lblMensaje.Visible = true;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                lblMensaje.Text = "La ruta del archivo es requerida.";

                imgCheck.Visible = false;

                return;
            }

            else
            {
                // Validamos que la extension sea .txt
                string ext = openFileDialog1.FileName.Split('.')[openFileDialog1.FileName.Split('.').Length - 1];
                if (ext.ToLower() != "txt")
                {
                    lblMensaje.Visible = true;
                    lblMensaje.ForeColor = System.Drawing.Color.Red;
                    lblMensaje.Text = "El archivo cargado es requerido en formato (txt).";

                    imgCheck.Visible = false;

                    return;
                }

                else
                {
                    // Mandamos a validar la estructura del archivo
                    List<string> listaResultado = ValidadorArchivo.Validar(openFileDialog1, (ValidadorArchivo.TipoArchivo)(ddlTipoArchivo.SelectedIndex - 1));


                    // A null result and an empty list both mean no structural errors and get the
                    // same blue message and check icon.
                    if (listaResultado == null)
                    {
                        lblMensaje.Text = "Este archivo No presenta errores de estructura.";
                        lblMensaje.ForeColor = System.Drawing.Color.Blue;

                        // Mostramos el icono de check
                        imgCheck.Visible = true;

                        dgvResultadoValidacion.DataSource = null;
                    }
                    else if (listaResultado.Count == 0)
                    {
                        lblMensaje.Text = "Este archivo No presenta errores de estructura.";
                        lblMensaje.ForeColor = System.Drawing.Color.Blue;

                        // Mostramos el icono de check
                        imgCheck.Visible = true;

                        dgvResultadoValidacion.DataSource = null;
                    }
                    else
                    {
                        lblMensaje.Text = "Este archivo presenta errores de estructura.";
                        lblMensaje.ForeColor = System.Drawing.Color.Red;

                        imgCheck.Visible = false;

                        // Only the error branch binds the grid; the styling below is reapplied on
                        // each run that finds errors.
                        dgvResultadoValidacion.DataSource = ConvertirListaADataTable(listaResultado, "Resultados de la validación");

                        //Para ajustar el tamaño de las columnas
                        dgvResultadoValidacion.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                        dgvResultadoValidacion.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
                        dgvResultadoValidacion.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightGray;

                        dgvResultadoValidacion.AllowUserToAddRows = false;
                        dgvResultadoValidacion.RowHeadersVisible = false;
                        dgvResultadoValidacion.ReadOnly = true;
                        dgvResultadoValidacion.AllowUserToResizeRows = false;
                    }

                    // Set once here, after all three outcomes have filled in the text and colour.
                    lblMensaje.Visible = true;
                }
            }
        }

        private void BtnCancelar_Click(object sender, System.EventArgs e)
        {
            // Selecting the placeholder raises SelectedIndexChanged when the index actually
            // changes. The clears below still run when the placeholder was already selected. The
            // dialog's FileName is not cleared, but the empty text box blocks validation until a
            // new file is loaded.
            ddlTipoArchivo.SelectedItem = "-Seleccione-";
            txtRutaArchivo.Text = string.Empty;

            lblMensaje.Text = string.Empty;
            lblMensaje.Visible = false;

            imgCheck.Visible = false;

            dgvResultadoValidacion.DataSource = null;

            // Eliminamos los mensajes de errores
            ValidadorArchivo.LimpiarMensajeErrores();
        }

        private void FormularioValidador_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Mando ayuda
            Help.ShowHelp(this, "Help\\ValidadorEstructurasArchivos.chm", HelpNavigator.TableOfContents, "");
            // Cancelling stops the form from entering its "What's this?" help-cursor mode once the
            // help file has been opened.
            e.Cancel = true;
        }

        private void FormularioValidador_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 reaches this handler even when a child control has focus, because the form sets
            // KeyPreview.
            if (e.KeyCode == Keys.F1)
            {
                // Mando ayuda
                Help.ShowHelp(this, "Help\\ValidadorEstructurasArchivos.chm", HelpNavigator.TableOfContents, "");
            }
        }

        private DataTable ConvertirListaADataTable(List<string> lista, string nombreColumna)
        {
            // Builds a single-column table named by nombreColumna with one row per message. For
            // example, two messages give two rows under the header "Resultados de la validación".
            DataTable dt = new DataTable();
            dt.Columns.Add(nombreColumna);
            lista.ForEach(x => dt.Rows.Add(x));

            return dt;
        }
    }
}
