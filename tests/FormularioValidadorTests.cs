/*
 * These tests drive the validation form as a user would. Each test shows a fresh form and finds
 * its controls by name. It writes fixed-width text files into a private temporary folder, points
 * the form at a file, clicks the validate button and reads the first cell of each grid row as an
 * error message. Detail lines are built from the width tables and default values below, so a test
 * only names the fields it changes. Tests share one visible form per test class instance, and
 * parallelization is switched off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ValidarEstructuraArchivosZALVINIA.ValidadorArchivo;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValidarEstructuraArchivosZALVINIA.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so the constructor and Dispose bracket each
    /// test with its own form and folder.
    /// </summary>
    public class FormularioValidadorTests : IDisposable
    {
        /// <summary>
        /// AR has no alias because it is used only through the theory data.
        /// </summary>
        const TipoArchivo AM = TipoArchivo.AutodeterminacionMensual, NV = TipoArchivo.NovedadesDelPeriodo, RT = TipoArchivo.RectificativaIR13;
        const string SinErrores = "Este archivo No presenta errores de estructura.";
        /// <summary>
        /// These changes describe a passport holder with a filled second surname; the tipoDoc=X
        /// case shows that a blank second surname is reported when the document type is not C.
        /// </summary>
        const string Pasaporte = "tipoDoc=P;documento=AB1234567;apellido2=GOMEZ";

        /// <summary>
        /// The employee fields total 165 characters and the amount fields 143. AM and AR details
        /// are 1+3+165+143 = 312 characters, which is the minimum length the validator reports.
        /// </summary>
        static readonly (string campo, int ancho)[] Empleado = { ("tipoDoc", 1), ("documento", 25), ("nombre", 50), ("apellido1", 40), ("apellido2", 40), ("sexo", 1), ("nacimiento", 8) };
        static readonly (string campo, int ancho)[] Montos = { ("salarioSS", 16), ("aporte", 16), ("salarioISR", 16), ("otras", 16), ("agente", 11), ("otrosEmpleadores", 16), ("exentos", 16), ("saldo", 16), ("infotep", 16), ("ingreso", 4) };
        static readonly (string campo, int ancho)[] DetalleAM = new[] { ("registro", 1), ("clave", 3) }.Concat(Empleado).Concat(Montos).ToArray();
        /// <summary>
        /// NV adds 2+8+8 characters for the change type and dates, giving 330. RT keeps only six
        /// amount fields (91 characters), giving 1+1+165+91 = 258.
        /// </summary>
        static readonly (string campo, int ancho)[] DetalleNV = new[] { ("registro", 1), ("clave", 3), ("novedad", 2), ("inicio", 8), ("fin", 8) }.Concat(Empleado).Concat(Montos).ToArray();
        static readonly (string campo, int ancho)[] DetalleRT = new[] { ("registro", 1), ("claveRT", 1) }.Concat(Empleado)
            .Concat(new[] { ("salarioSS", 16), ("otras", 16), ("agente", 11), ("otrosEmpleadores", 16), ("exentos", 16), ("saldo", 16) }).ToArray();

        /// <summary>
        /// These defaults make a detail line with no errors for every layout. Empty strings become
        /// runs of blanks after padding.
        /// </summary>
        static readonly Dictionary<string, string> Valores = new Dictionary<string, string>
        {
            ["registro"] = "D", ["clave"] = "001", ["claveRT"] = "1", ["novedad"] = "IN", ["inicio"] = "01122020", ["fin"] = "",
            ["tipoDoc"] = "C", ["documento"] = "00112345678", ["nombre"] = "JUAN", ["apellido1"] = "PEREZ", ["apellido2"] = "",
            ["sexo"] = "M", ["nacimiento"] = "15051980", ["salarioSS"] = Monto(25000), ["aporte"] = Monto(0), ["salarioISR"] = Monto(25000),
            ["otras"] = Monto(0), ["agente"] = "", ["otrosEmpleadores"] = Monto(0), ["exentos"] = Monto(0), ["saldo"] = Monto(0),
            ["infotep"] = Monto(25000), ["ingreso"] = "0001",
        };

        readonly FormularioValidador formulario = new FormularioValidador();
        /// <summary>
        /// A random subfolder of the temp path keeps each test's files apart, and Dispose removes
        /// it.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// This value feeds both the header and the default file name. Only the eleven-digit test
        /// changes it, and that takes effect before Archivo is called.
        /// </summary>
        string rnc = "101010101";

        public FormularioValidadorTests()
        {
            Directory.CreateDirectory(carpeta);
            // The form must be shown, because a WinForms control reports Visible as false while
            // its parent form is hidden. The Check and Mensaje assertions depend on this.
            formulario.Show();
        }

        public void Dispose()
        {
            formulario.Dispose();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Only direct children of the form are searched. Single throws if a name is missing or
        /// used twice, so a renamed control fails the test immediately.
        /// </summary>
        T Control<T>(string nombre) where T : Control => (T)formulario.Controls.Find(nombre, false).Single();
        ComboBox Tipo => Control<ComboBox>("ddlTipoArchivo");
        TextBox Ruta => Control<TextBox>("txtRutaArchivo");
        Label Mensaje => Control<Label>("lblMensaje");
        PictureBox Check => Control<PictureBox>("imgCheck");
        DataGridView Grilla => Control<DataGridView>("dgvResultadoValidacion");

        /// <summary>
        /// The array index follows the enum values: AM=0, AR=1, NV=2, RT=3. Validar relies on the
        /// same order when it sets the combo index.
        /// </summary>
        static string Abreviatura(TipoArchivo tipo) => new[] { "AM", "AR", "NV", "RT" }[(int)tipo];
        /// <summary>
        /// This always gives 16 characters with a period separator, whatever the machine culture;
        /// for example, 1000 becomes "0000000001000.00".
        /// </summary>
        static string Monto(decimal valor) => valor.ToString("0000000000000.00", CultureInfo.InvariantCulture);
        /// <summary>
        /// An optional block is 18 characters. Three blocks take a 312-character AM line to the
        /// 366-character maximum.
        /// </summary>
        static string Bloque(decimal valor) => "01" + Monto(valor);
        /// <summary>
        /// The header is 1+2+11+6 = 20 characters; for example, "EAM101010101  122020". A longer
        /// RNC is not cut, so it makes the header longer.
        /// </summary>
        static string Encabezado(string abreviatura, string rnc = "101010101", string periodo = "122020") => "E" + abreviatura + rnc.PadRight(11) + periodo;
        /// <summary>
        /// The total counts every line, including the header and summary.
        /// </summary>
        static string Sumario(int total) => "S" + total.ToString("000000");

        static string Error(int linea, string parte, string texto) => $"Error en la línea {linea} del {parte}. {texto}";
        static string Invalido(int linea, string valor) => Error(linea, "detalle", $"El valor \"{valor}\" es inválido.");

        /// <summary>Una línea de detalle bien formada; cambios es "campo=valor;campo=valor".</summary>
        static string LineaDetalle(TipoArchivo tipo, string cambios = "")
        {
            // The defaults are copied so that changes made for one line never leak into later
            // lines.
            var valores = new Dictionary<string, string>(Valores);
            // An empty string yields no entries. "campo=" sets an empty value, which padding turns
            // into blanks.
            foreach (var cambio in cambios.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                valores[cambio.Split('=')[0]] = cambio.Split('=')[1];
            }
            var diseno = tipo == NV ? DetalleNV : tipo == RT ? DetalleRT : DetalleAM;
            // PadRight only pads and never truncates, so a value wider than its field shifts every
            // later field.
            return string.Concat(diseno.Select(c => valores[c.campo].PadRight(c.ancho)));
        }

        /// <summary>
        /// With one detail line, the summary becomes "S000003".
        /// </summary>
        string[] Archivo(TipoArchivo tipo, params string[] detalles) =>
            new[] { Encabezado(Abreviatura(tipo), rnc) }.Concat(detalles).Concat(new[] { Sumario(detalles.Length + 2) }).ToArray();

        /// <summary>Hace lo que Cargar deja tras el diálogo: la ruta en el diálogo y en la caja.</summary>
        void Cargar(string nombreArchivo, string[] lineas)
        {
            var ruta = Path.Combine(carpeta, nombreArchivo);
            File.WriteAllLines(ruta, lineas);
            // If the private field is renamed, GetField returns null and this line throws.
            var dialogo = (OpenFileDialog)typeof(FormularioValidador).GetField("openFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario);
            dialogo.FileName = ruta;
            Ruta.Text = ruta;
        }

        List<string> Validar()
        {
            Control<Button>("btnValidar").PerformClick();
            // A grid with no rows gives an empty list, which is how the tests check that a file
            // has no errors.
            return Grilla.Rows.Cast<DataGridViewRow>().Select(f => (string)f.Cells[0].Value).ToList();
        }

        List<string> Validar(TipoArchivo tipo, string[] lineas, string nombreArchivo = null)
        {
            // Index 0 is the "-Seleccione-" placeholder, so each type is one past its enum value.
            Tipo.SelectedIndex = (int)tipo + 1;
            // The default name matches the header's abbreviation, RNC and period, so the file name
            // check passes.
            Cargar(nombreArchivo ?? $"{Abreviatura(tipo)}_{rnc}_122020.txt", lineas);
            return Validar();
        }

        [Fact]
        public void Inicio_ListaLosTiposConElMarcadorSeleccionado()
        {
            // This item order is what the +1 offset in Validar depends on.
            Assert.Equal(new[] { "-Seleccione-", "Autodeterminación mensual (AM)", "Autodeterminación retroactiva (AR)", "Novedades del periodo (NV)", "Rectificativa IR-3 (RT)" },
                Tipo.Items.Cast<string>());
            Assert.Equal("-Seleccione-", Tipo.SelectedItem);
        }

        [Fact]
        public void Validar_SinTipoOSinArchivoTxt_DiceLoQueFalta()
        {
            var mensajes = new List<string>();
            Validar();
            mensajes.Add(Mensaje.Text);
            Cargar("AM_101010101_122020.txt", Archivo(AM, LineaDetalle(AM)));
            Validar();
            mensajes.Add(Mensaje.Text);
            // Choosing a type clears the window, as OtroTipoYCancelar shows, so the path loaded
            // earlier is gone and the next message asks for the path.
            Tipo.SelectedIndex = 1;
            Validar();
            mensajes.Add(Mensaje.Text);
            // Only the extension differs from the earlier file, and that alone produces the
            // txt-format message.
            Cargar("AM_101010101_122020.csv", Archivo(AM, LineaDetalle(AM)));
            Validar();
            mensajes.Add(Mensaje.Text);

            Assert.Equal(new[] { "Todos los parámetros son requeridos.", "El tipo de archivo es requerido.", "La ruta del archivo es requerida.", "El archivo cargado es requerido en formato (txt)." }, mensajes);
            Assert.False(Check.Visible);
            Assert.Null(Grilla.DataSource);
        }

        [Theory]
        [InlineData(TipoArchivo.AutodeterminacionMensual)]
        [InlineData(TipoArchivo.AutodeterminacionRetroactiva)]
        [InlineData(TipoArchivo.NovedadesDelPeriodo)]
        [InlineData(TipoArchivo.RectificativaIR13)]
        public void Validar_ArchivoBienFormadoSinErrores_YDefectuosoUnaFilaPorError(TipoArchivo tipo)
        {
            Assert.Empty(Validar(tipo, Archivo(tipo, LineaDetalle(tipo))));
            Assert.Equal(SinErrores, Mensaje.Text);
            Assert.True(Check.Visible);

            var lineas = Archivo(tipo, LineaDetalle(tipo, "registro=X"));
            lineas[2] = Sumario(4);
            Assert.Equal(new[] { Invalido(2, "Tipo de registro"), Error(3, "sumario", "El valor \"Total de registros\" es inválido.") }, Validar(tipo, lineas));
            Assert.Equal("Este archivo presenta errores de estructura.", Mensaje.Text);
            Assert.False(Check.Visible);
        }

        [Fact]
        public void OtroTipoYCancelar_LimpianLaVentana()
        {
            // Index 2 selects AR, a type other than the AM that each validation uses. Each
            // clearing action is tried after both a clean run and a faulty run.
            var limpiezas = new Action[] { () => Tipo.SelectedIndex = 2, () => Control<Button>("btnCancelar").PerformClick() };
            foreach (var limpiar in limpiezas)
            {
                foreach (var detalle in new[] { LineaDetalle(AM), LineaDetalle(AM, "registro=X") })
                {
                    Validar(AM, Archivo(AM, detalle));
                    Assert.True(Mensaje.Visible);
                    limpiar();
                    Assert.Equal(string.Empty, Ruta.Text);
                    Assert.Equal(string.Empty, Mensaje.Text);
                    Assert.False(Mensaje.Visible);
                    Assert.False(Check.Visible);
                    Assert.Null(Grilla.DataSource);
                }
            }
            // Cancel runs last, which leaves the combo on the placeholder.
            Assert.Equal("-Seleccione-", Tipo.SelectedItem);
        }

        [Fact]
        public void Validar_RevisaElNombreDelArchivo()
        {
            var lineas = Archivo(AM, LineaDetalle(AM));
            const string Nombre = "Error en el nombre del archivo. ";

            Assert.Equal(new[] { Nombre + "La estructura es inválida." }, Validar(AM, lineas, "datos.txt"));
            Assert.Equal(new[] { Nombre + "La abreviación utilizada al inicio es inválida." }, Validar(AM, lineas, "NV_101010101_122020.txt"));
            // A short RNC and month 13 both appear in the name; each is reported, and the month
            // message has no final period.
            Assert.Equal(new[] { Nombre + "El RNC es inválido.", Nombre + "El valor \"mes del periodo\" es inválido" }, Validar(AM, lineas, "AM_1234_132020.txt"));
            // A non-digit in the RNC gives one combined message instead.
            Assert.Equal(new[] { Nombre + "El RNC o el periodo es inválido." }, Validar(AM, lineas, "AM_10101010X_122020.txt"));
            Assert.Empty(Validar(AM, lineas, "AM_101010101_122020.txt"));
        }

        [Fact]
        public void Ayuda_ElArchivoQueAbreF1EstaJuntoAlPrograma()
        {
            var ayuda = Path.Combine(Path.GetDirectoryName(new Uri(typeof(FormularioValidador).Assembly.CodeBase).LocalPath), "Help", "ValidadorEstructurasArchivos.chm");
            // "ITSF" is the signature that begins a compiled HTML Help file. It shows the help
            // file was copied under Help next to the built assembly.
            Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(ayuda), 0, 4));
        }

        [Theory]
        [InlineData(TipoArchivo.AutodeterminacionMensual)]
        [InlineData(TipoArchivo.NovedadesDelPeriodo)]
        [InlineData(TipoArchivo.RectificativaIR13)]
        public void Validar_AceptaRncDeOnceDigitos(TipoArchivo tipo)
        {
            rnc = "40212345678";
            // An eleven-digit RNC fills its padded width exactly. An agent RNC goes with the
            // other-employers amount, which Detalle_RevisaMontosClaveEIngreso reports as invalid
            // when no agent is given.
            Assert.Empty(Validar(tipo, Archivo(tipo, LineaDetalle(tipo, "agente=40212345678;otrosEmpleadores=" + Monto(100)))));
        }

        [Fact]
        public void Encabezado_RevisaSusCampos_YSeDetieneAnteAbreviacionRncOPeriodoInvalidos()
        {
            var detalle = LineaDetalle(AM, "registro=X");

            // A 19-character header gives a length error, and the faulty detail line is still
            // checked.
            Assert.Equal(new[] { Error(1, "encabezado", "La longitud en la línea del encabezado es de 19. Debe ser de 20."), Invalido(2, "Tipo de registro") },
                Validar(AM, new[] { Encabezado("AM").Substring(0, 19), detalle, Sumario(3) }));
            // The invalid record type and the numeric but short RNC are both reported, and the
            // detail is still checked.
            Assert.Equal(new[] { Error(1, "encabezado", "El valor \"Tipo de registro\" es inválido."), Error(1, "encabezado", "El valor \"RNC\" es inválido."), Invalido(2, "Tipo de registro") },
                Validar(AM, new[] { "X" + Encabezado("AM", "1234").Substring(1), detalle, Sumario(3) }));

            // In these three cases the detail's X record type is not reported, so a wrong
            // abbreviation, a non-numeric RNC or month 13 ends the check after the header.
            Assert.Equal(new[] { Error(1, "encabezado", "El valor \"Proceso\" no coincide con el valor seleccionado en \"Tipo de archivo\".") },
                Validar(AM, new[] { Encabezado("NV"), detalle, Sumario(3) }));
            Assert.Equal(new[] { Error(1, "encabezado", "El valor \"RNC\" es inválido.") },
                Validar(AM, new[] { Encabezado("AM", "ABC"), detalle, Sumario(3) }));
            Assert.Equal(new[] { Error(1, "encabezado", "El valor \"mes del periodo\" es inválido") },
                Validar(AM, new[] { Encabezado("AM", periodo: "132020"), detalle, Sumario(3) }));
        }

        [Fact]
        public void Sumario_RevisaTipoTotalYLongitud()
        {
            var lineas = Archivo(AM, LineaDetalle(AM));
            var errores = new List<string>();
            foreach (var sumario in new[] { "X000003", "S00000A", "S03" })
            {
                lineas[2] = sumario;
                errores.AddRange(Validar(AM, lineas));
            }

            Assert.Equal(new[]
            {
                Error(3, "sumario", "El valor \"Tipo de registro\" es inválido."),
                Error(3, "sumario", "El valor \"Total de registros\" es inválido."),
                Error(3, "sumario", "La longitud en la línea del sumario es de 3. Debe ser de 7."),
                Error(3, "sumario", "Posiciones inválidas."),
            }, errores);
        }

        [Fact]
        public void Detalle_RevisaLongitudYBloquesOpcionales()
        {
            var d = LineaDetalle(AM);
            var lineas = Archivo(AM,
                d.Substring(0, 311),
                d + Bloque(1000) + Bloque(1000) + Bloque(1000) + "X",
                d + "12345678",
                d + Bloque(1000) + Bloque(2000) + Bloque(3000),
                d + "00" + Monto(1000),
                d + Bloque(1000) + "01000000001000.000",
                d + Bloque(1000) + Bloque(1000) + Bloque(0));

            Assert.Equal(new[]
            {
                Error(2, "detalle", "La longitud en la línea del detalle es de 311. Debe ser de mínimo de 312."),
                Error(3, "detalle", "La longitud en la línea del detalle es de 367. Debe ser de máximo de de 366."),
                Error(4, "detalle", "Posiciones inválidas."),
                Invalido(6, "Regalía pascual (saldo 13)"),
                Invalido(7, "Preaviso, cesantía, viáticos e indemnizaciones por accidentes"),
                Invalido(8, "Retención pensión alimenticia"),
            }, Validar(AM, lineas));
        }

        [Fact]
        public void Detalle_RevisaTipoYNumeroDeDocumentoYNombres()
        {
            var lineas = Archivo(AM,
                LineaDetalle(AM, "documento=0011234567"),
                LineaDetalle(AM, "tipoDoc=N;documento=1234567"),
                LineaDetalle(AM, "tipoDoc=N;documento=12345678"),
                LineaDetalle(AM, Pasaporte + ";documento=AB-1234567"),
                LineaDetalle(AM, "tipoDoc=X"),
                LineaDetalle(AM, "nombre=JOSÉ"),
                LineaDetalle(AM, Pasaporte + ";apellido1="));

            Assert.Equal(new[]
            {
                Invalido(2, "Número de documento"),
                Invalido(3, "Número de documento"),
                Invalido(5, "Número de documento"),
                Invalido(6, "Tipo de documento"),
                Invalido(6, "Número de documento"),
                Error(6, "detalle", "El valor \"Segundo apellido\" es requerido."),
                Invalido(7, "Nombre"),
                Error(8, "detalle", "El valor \"Primer apellido\" es requerido."),
            }, Validar(AM, lineas));
        }

        [Fact]
        public void Detalle_RevisaSexoYFechaDeNacimiento()
        {
            var lineas = Archivo(AM,
                LineaDetalle(AM, "sexo=X"),
                LineaDetalle(AM, Pasaporte + ";sexo="),
                LineaDetalle(AM, "nacimiento=31022000"),
                LineaDetalle(AM, "nacimiento=01012099"),
                LineaDetalle(AM, Pasaporte + ";nacimiento="),
                LineaDetalle(AM, Pasaporte + ";nacimiento=32012000"),
                LineaDetalle(AM, Pasaporte + ";nacimiento=30022000;salarioISR=0000000000025000"));

            Assert.Equal(new[]
            {
                Invalido(2, "Sexo"),
                Error(3, "detalle", "El valor \"Sexo\" es requerido."),
                Invalido(4, "Fecha de nacimiento"),
                Error(5, "detalle", "El valor \"Fecha de nacimiento\" no puede ser mayor a la fecha actual."),
                Error(6, "detalle", "El valor \"Fecha de nacimiento\" es requerido."),
                Invalido(7, "Día fecha de nacimiento"),
                Invalido(8, "Fecha de nacimiento"),
                Invalido(8, "Salario ISR"),
            }, Validar(AM, lineas));
        }

        [Fact]
        public void Detalle_RevisaMontosClaveEIngreso()
        {
            var lineas = Archivo(AM,
                LineaDetalle(AM, "salarioSS=000000025000.000"),
                LineaDetalle(AM, "aporte=00000000000000.0"),
                LineaDetalle(AM, "exentos=" + Monto(100)),
                LineaDetalle(AM, "otrosEmpleadores=" + Monto(100)),
                LineaDetalle(AM, "agente=101010101;otrosEmpleadores=" + Monto(100)),
                LineaDetalle(AM, "agente=ABC"),
                LineaDetalle(AM, "salarioSS=" + Monto(0) + ";salarioISR=" + Monto(0) + ";infotep=" + Monto(0)),
                LineaDetalle(AM, "ingreso=0009;clave=ABC"));

            Assert.Equal(new[]
            {
                Invalido(3, "Aporte ordinario voluntario"),
                Invalido(4, "Ingresos exentos ISR"),
                Invalido(5, "Remuneraciones de otros empleadores"),
                Invalido(7, "RNC o cédula del agente de retención"),
                Error(8, "detalle", "Todos los montos están vacíos."),
                Invalido(9, "Clave nómina"),
                Invalido(9, "Tipo ingreso"),
            }, Validar(AM, lineas));
        }

        [Fact]
        public void Novedades_RevisaTipoDeNovedadYFechas()
        {
            // The default start date is 01122020. An end date equal to it is rejected, a later end
            // date is accepted, and a 329-character line is one short of the NV minimum.
            var lineas = Archivo(NV,
                LineaDetalle(NV, "novedad=XX"),
                LineaDetalle(NV, "inicio="),
                LineaDetalle(NV, "inicio=32012020"),
                LineaDetalle(NV, "fin=00012021"),
                LineaDetalle(NV, "fin=01122020"),
                LineaDetalle(NV, "fin=31122020"),
                LineaDetalle(NV).Substring(0, 329));

            Assert.Equal(new[]
            {
                Invalido(2, "Tipo novedad"),
                Error(3, "detalle", "El valor \"Fecha de inicio\" es requerido."),
                Invalido(4, "Fecha de inicio"),
                Invalido(5, "Fecha de fin"),
                Error(6, "detalle", "El valor \"Fecha de inicio\" no puede ser mayor o igual al valor \"Fecha de fin\"."),
                Error(8, "detalle", "La longitud en la línea del detalle es de 329. Debe ser de mínimo de 330."),
            }, Validar(NV, lineas));
        }

        [Fact]
        public void Rectificativa_SigueTrasAbreviacionAjenaYExigeSalario()
        {
            var lineas = Archivo(RT,
                LineaDetalle(RT, "salarioSS=" + Monto(0)),
                LineaDetalle(RT, "salarioSS=0000000000025000"),
                LineaDetalle(RT) + Bloque(1000),
                LineaDetalle(RT).Substring(0, 257));
            // This AM header mismatches the chosen RT type. Unlike the AM case, validation
            // continues and the detail lines are reported.
            lineas[0] = Encabezado("AM");

            // RT has no salarioISR field, so problems in the salarioSS column are reported as
            // Salario ISR. A line with one added block passes.
            Assert.Equal(new[]
            {
                Error(1, "encabezado", "El valor \"Proceso\" no coincide con el valor seleccionado en \"Tipo de archivo\"."),
                Error(2, "detalle", "Salario ISR es requerido."),
                Invalido(3, "Salario ISR"),
                Error(5, "detalle", "La longitud en la línea del detalle es de 257. Debe ser de mínimo de 258."),
            }, Validar(RT, lineas));
        }
    }
}
