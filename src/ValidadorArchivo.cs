/*
 * Checks a fixed-width payroll text file and collects Spanish error messages for everything found
 * wrong with it. Validar is the entry point: it empties the shared message list, checks the file
 * name (abbreviation, RNC, period), reads all lines and hands them to ValidarEstructuraArchivo.
 * That method treats the first line as header, the last as summary and every line between as a
 * detail record, with a column layout chosen by TipoArchivo. The field helpers answer either with
 * a bool or with the string "OK" versus a ready message, and the callers append the message behind
 * a line prefix. Accepted abbreviations must be registered through AgregarAbreviaciones before
 * Validar runs, and both that list and the message list are static, so they outlive each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValidarEstructuraArchivosZALVINIA
{
    /// <summary>
    /// All members are static and nested, so the class is used without instances and its lists are
    /// shared by every caller in the process.
    /// </summary>
    public class ValidadorArchivo
    {
        /// <summary>
        /// Filled by the checks in the order they run and handed back by Validar.
        /// LimpiarMensajeErrores assigns a new list instead of clearing this one, so a list
        /// returned by an earlier Validar call keeps its messages when the next call starts.
        /// </summary>
        private static List<string> _messageErrores { get; set; } = new List<string>();
        /// <summary>
        /// Template for most field errors: callers replace the #nombreValor placeholder with a
        /// field label, so "RNC" gives El valor "RNC" es inválido, and the line checks then put the
        /// line prefix in front and a period after it.
        /// </summary>
        private static readonly string _mensajeValor = "El valor \"#nombreValor\" es inválido";
        /// <summary>
        /// Abbreviation and type pairs consulted by ValidarAbreviacion. It stays null until
        /// AgregarAbreviaciones receives at least one entry; ValidarAbreviacion queries it with
        /// LINQ without a null test, and Enumerable.Where throws ArgumentNullException on a null
        /// source, so registration has to come before any Validar call.
        /// </summary>
        private static List<ArchivoData> _abreviacionesValidas { get; set; }

        /// <summary>
        /// Chooses both the accepted abbreviations and the line layout: ValidarEstructuraArchivo
        /// handles AutodeterminacionMensual and AutodeterminacionRetroactiva in one shared branch
        /// and has a separate branch for each of the other two values. The Description texts are
        /// what GetEnumDescriptionsAsList returns.
        /// </summary>
        public enum TipoArchivo
        {
            [Description("Autodeterminación mensual (AM)")]
            AutodeterminacionMensual,
            [Description("Autodeterminación retroactiva (AR)")]
            AutodeterminacionRetroactiva,
            [Description("Novedades del periodo (NV)")]
            NovedadesDelPeriodo,
            [Description("Rectificativa IR-3 (RT)")]
            RectificativaIR13
        }

        /// <summary>
        /// Binds an abbreviation string to the TipoArchivo it is valid for. Because it is a struct,
        /// default(ArchivoData) has a null Abreviacion, and ValidarAbreviacion reads that null as
        /// "no registered pair matched".
        /// </summary>
        public struct ArchivoData
        {
            public ArchivoData(string Abreviacion, TipoArchivo TipoArchivo)
            {
                this.Abreviacion = Abreviacion;
                this.TipoArchivo = TipoArchivo;
            }
            public string Abreviacion { get; set; }
            public TipoArchivo TipoArchivo { get; set; }
        }

        /// <summary>
        /// Builds display texts for the TipoArchivo values by reflection. For each named value it
        /// takes the Description text, or the field name when that text is empty, in the order
        /// GetMembers returns the fields.
        /// </summary>
        public static List<string> GetEnumDescriptionsAsList()
        {
            var type = typeof(TipoArchivo);

            if (!type.IsEnum)
            {
                return null;
            }

            // Only literal fields are kept, which selects the named enum values; the enum's hidden
            // instance field that stores the underlying number is not literal and drops out here.
            var list = type.GetMembers().OfType<FieldInfo>().Where(x => x.MemberType == MemberTypes.Field).Where(x => x.IsLiteral).ToList();
            var final = new List<string>();

            foreach (var item in list)
            {
                // GetCustomAttribute gives null when the attribute is absent, and the check below
                // reads .Description without a null test, so every TipoArchivo member needs a
                // Description attribute or this method throws NullReferenceException.
                var descAttribute = item.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;

                var valor = string.Empty;

                if (!string.IsNullOrEmpty(descAttribute.Description))
                {
                    valor = descAttribute.Description;
                }
                else
                {
                    valor = item.Name;
                }

                final.Add(valor);
            }

            return final;
        }

        /// <summary>
        /// Appends each given pair to the registered list, creating the list when the first element
        /// arrives. Duplicates are kept, which does not matter because ValidarAbreviacion only asks
        /// whether any pair matches. A call with no arguments changes nothing and leaves the list
        /// null if it never had entries; entries are never removed.
        /// </summary>
        public static void AgregarAbreviaciones(params ArchivoData[] abreviaciones)
        {
            for (int i = 0; i < abreviaciones.Length; i++)
            {
                if (_abreviacionesValidas == null)
                {
                    _abreviacionesValidas = new List<ArchivoData>();
                }

                _abreviacionesValidas.Add(abreviaciones[i]);
            }
        }

        /// <summary>
        /// Validar calls this before anything else, so messages from one file never carry over into
        /// the result for the next.
        /// </summary>
        public static void LimpiarMensajeErrores() => _messageErrores = new List<string>();

        /// <summary>
        /// The file name is checked first. The file is then read whole with ReadAllLines, and the
        /// resulting messages are in line order. An empty list means no errors were found.
        /// </summary>
        public static List<string> Validar(OpenFileDialog archivo, TipoArchivo tipoArchivo)
        {
            // Clearing must come first because ValidarNombreArchivo and ValidarEstructuraArchivo
            // only append to the list.
            LimpiarMensajeErrores();
            // Only the file name without its folder is checked. A bad name does not stop the
            // structure check that follows, so both kinds of message can appear together.
            ValidarNombreArchivo(System.IO.Path.GetFileName(archivo.FileName), tipoArchivo);

            // ReadAllLines strips the line breaks, so the length checks below measure content
            // only. A final line break adds no extra line, but an additional empty line at the end
            // becomes the last line and is then checked as the summary. Reading errors such as a
            // missing file are not caught here and reach the caller.
            var lineas = System.IO.File.ReadAllLines(archivo.FileName);
            ValidarEstructuraArchivo(lineas, tipoArchivo);

            // Returns the static list itself rather than a copy; it remains the live list until
            // the next LimpiarMensajeErrores replaces it.
            return _messageErrores;
        }

        /// <summary>
        /// Expects a name shaped abbreviation_RNC_period.extension. An empty name or a wrong
        /// underscore count adds one message and stops; otherwise abbreviation, RNC and period are
        /// checked independently and each failure adds its own message. Example:
        /// "AM_123456789_012345.txt" splits into "AM", "123456789" and "012345.txt", and the period
        /// becomes "012345".
        /// </summary>
        private static void ValidarNombreArchivo(string nombreArchivo, TipoArchivo tipoArchivo)
        {
            var mensajeUnicoErrorNombre = "Error en el nombre del archivo";

            if (string.IsNullOrEmpty(nombreArchivo))
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". Está vacío.");
                return;
            }
            if (!nombreArchivo.Contains("_"))
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". La estructura es inválida.");
                return;
            }

            var valoresSeparados = nombreArchivo.Split('_');

            // One underscore or more than two both end here with the structure message. The
            // extension is still attached at this point, so dots in the name do not change the
            // count.
            if (valoresSeparados.Length != 3)
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". La estructura es inválida.");
                return;
            }

            var abreviaturaUsada = valoresSeparados[0];
            var rnc = valoresSeparados[1];
            // Cuts at the first dot, so "012345.txt" gives "012345"; a third part without any dot
            // is used whole.
            var periodo = valoresSeparados[2].Split('.')[0];

            // Unlike the header check in ValidarEstructuraArchivo, a wrong abbreviation in the
            // name is recorded and checking goes on.
            var validacionAbreviacion = ValidarAbreviacion(abreviaturaUsada, tipoArchivo);

            if (validacionAbreviacion != "OK")
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". La abreviación utilizada al inicio es inválida.");
            }

            // The RNC must parse as a long and the period as an int; only when both parse is the
            // RNC length rule applied, so a non-numeric RNC never gets the separate length
            // message.
            if (!long.TryParse(rnc, out _) || !int.TryParse(periodo, out _))
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". El RNC o el periodo es inválido.");
            }
            else if (!ValidarRNC(rnc))
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". El RNC es inválido.");
            }

            // ValidarPeriodo runs whatever happened above, so a non-numeric period produces both
            // the combined RNC-or-period message and the period message.
            var validacionPeriodo = ValidarPeriodo(periodo);

            if (validacionPeriodo != "OK")
            {
                _messageErrores.Add(mensajeUnicoErrorNombre + ". " + validacionPeriodo);
            }

        }

        /// <summary>
        /// Walks every line inside one branch per file type. In each branch index 0 is the header,
        /// the last index the summary and everything between a detail; a one-line file is checked
        /// only as a header and an empty file adds nothing. Each line runs inside its own try, so a
        /// Substring past the end or a failed number conversion adds "Posiciones inválidas" for
        /// that line and the loop continues. rnc carries the header RNC into the detail checks.
        /// </summary>
        private static void ValidarEstructuraArchivo(string[] lineas, TipoArchivo tipoArchivo)
        {
            // Stays empty when the header has the wrong length or stops before its last step, and
            // every detail's agent field is then compared against the empty string.
            var rnc = string.Empty;

            // AM y AR
            if ((tipoArchivo == TipoArchivo.AutodeterminacionMensual) || (tipoArchivo == TipoArchivo.AutodeterminacionRetroactiva))
            {
                // AM and AR share this layout: a 20-character header, a 7-character summary and
                // detail records of 312 fixed characters plus up to three optional 18-character
                // blocks, giving 312 to 366.
                for (int i = 0; i < lineas.Length; i++)
                {
                    var noLinea = (i + 1).ToString();
                    // Line numbers in messages are 1-based; the #tipoLinea placeholder is replaced
                    // below with encabezado, sumario or detalle.
                    var tipoLinea = $"Error en la línea {noLinea} del #tipoLinea";

                    if (i == 0) // Encabezado
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "encabezado");

                        try
                        {
                            // 20 = 1 for the record type + 2 for the abbreviation + 11 for the RNC
                            // + 6 for the period. A wrong length skips every field check, so rnc
                            // is left empty for the details.
                            if (lineas[i].Length != 20)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del encabezado es de {lineas[i].Length}. Debe ser de 20.");
                                continue;
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string abreviatura = lineas[i].Substring(1, 2);
                            string rncEncabezado = lineas[i].Substring(3, 11);
                            string periodoEncabezado = lineas[i].Substring(14, 6);

                            // Record type letters are E for the header, D for details and S for
                            // the summary; a wrong letter is recorded and the other fields are
                            // still checked.
                            if (tipoRegistro != "E")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }

                            // The header abbreviation must be registered for the chosen type. On
                            // failure return ends the whole structure check, so no detail or
                            // summary line is examined; the same happens below for a non-numeric
                            // RNC, a non-numeric period and a rejected period.
                            var validacionAbreviacion = ValidarAbreviacion(abreviatura, tipoArchivo);

                            if (validacionAbreviacion != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionAbreviacion}.");
                                return;
                            }
                            // long.TryParse with its default style accepts leading and trailing
                            // blanks. A 9-digit RNC padded to 11 characters therefore parses.
                            if (!long.TryParse(rncEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                                return;
                            }
                            // The RNC parsed, so only its trimmed length of 9 to 11 is left to
                            // test, e.g. "123456789  " trims to 9 and passes. A failure here is
                            // recorded without stopping the header.
                            if (!ValidarRNC(rncEncabezado))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                            }
                            if (!int.TryParse(periodoEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Periodo")}.");
                                return;
                            }

                            // The period substring is always 6 characters and has just parsed as
                            // an int, so the month range 01 to 12 is the part of ValidarPeriodo
                            // that can still fail.
                            var validacionPeriodo = ValidarPeriodo(periodoEncabezado);

                            if (validacionPeriodo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionPeriodo}");
                                return;
                            }

                            // Kept exactly as read, padding included, because the details compare
                            // their agent field with it as raw 11-character text.
                            rnc = rncEncabezado;

                        }
                        catch (Exception ex)
                        {
                            // With the length already fixed at 20 the Substring calls cannot fail,
                            // so this mostly catches exceptions raised inside the called helpers.
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else if (i == lineas.Length - 1) // Sumario
                    {
                        // The summary branch is taken for the last index only when the file has at
                        // least two lines.
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "sumario");

                        try
                        {
                            // A wrong length is reported but does not skip the checks: a longer
                            // line is read from its first 7 characters, while a shorter one makes
                            // Substring(1, 6) throw and the catch adds Posiciones inválidas as
                            // well.
                            if (lineas[i].Length != 7)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del sumario es de {lineas[i].Length}. Debe ser de 7.");
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string totalRegistros = lineas[i].Substring(1, 6);

                            if (tipoRegistro != "S")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }
                            // The total counts every line of the file, header and summary
                            // included: a header, three details and a summary make 5 lines, so the
                            // summary must read S000005. int.TryParse also accepts surrounding
                            // blanks, so "     5" counts too.
                            if (!int.TryParse(totalRegistros, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                            else if (lineas.Length != int.Parse(totalRegistros))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else // Detalle
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "detalle");

                        try
                        {
                            // The fixed fields end at offset 312, where tipoIngreso occupies 308
                            // to 311, and 366 = 312 + 3 × 18 for the optional blocks. A length
                            // outside that range skips all field checks for the line.
                            if (lineas[i].Length < 312)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de mínimo de 312.");
                                continue;
                            }
                            if (lineas[i].Length > 366)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de máximo de de 366.");
                                continue;
                            }

                            // Fields follow each other without gaps, each starting where the
                            // previous one ends: nombre at 30 for 50 characters, primerApellido at
                            // 80, the amounts in 16-character slots from 169 and the agent RNC at
                            // 233 for 11.
                            var tipoRegistro = lineas[i].Substring(0, 1);
                            var claveNomina = lineas[i].Substring(1, 3);
                            var tipoDocumento = lineas[i].Substring(4, 1);
                            var numeroDocumento = lineas[i].Substring(5, 25);
                            var nombre = lineas[i].Substring(30, 50);
                            var primerApellido = lineas[i].Substring(80, 40);
                            var segundoApellido = lineas[i].Substring(120, 40);
                            var sexo = lineas[i].Substring(160, 1);
                            var fechaNacimiento = lineas[i].Substring(161, 8);
                            var salarioSS = lineas[i].Substring(169, 16);
                            var aporteOrdinarioVoluntarioSs = lineas[i].Substring(185, 16);
                            var salarioISR = lineas[i].Substring(201, 16);
                            var otrasRemuneraciones = lineas[i].Substring(217, 16);
                            var rncCedulaAgenteRetencion = lineas[i].Substring(233, 11);
                            var remuneracionesOtrosEmpleadores = lineas[i].Substring(244, 16);
                            var ingresosExentosIsr = lineas[i].Substring(260, 16);
                            var saldoFavorPeriodoAnterior = lineas[i].Substring(276, 16);
                            var salarioCotizableInfotep = lineas[i].Substring(292, 16);
                            var tipoIngreso = lineas[i].Substring(308, 4);

                            // A block is read only when the line reaches past its start, and then
                            // all 18 characters must be present: a 320-character line makes
                            // Substring(312, 18) throw and the line gets Posiciones inválidas.
                            // Lengths 312, 330, 348 and 366 give zero, one, two and three blocks.
                            var regaliaPascual = lineas[i].Length > 312 ? lineas[i].Substring(312, 18) : string.Empty;
                            var preaviso = lineas[i].Length > 330 ? lineas[i].Substring(330, 18) : string.Empty;
                            var pensionAlimenticia = lineas[i].Length > 348 ? lineas[i].Substring(348, 18) : string.Empty;

                            if (tipoRegistro != "D")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }
                            // The payroll key only has to parse as an int; because int.TryParse
                            // allows surrounding blanks, " 12" passes as well as "012".
                            if (!int.TryParse(claveNomina, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Clave nómina")}.");
                            }

                            // The document type decides how number, names, sex and birth date are
                            // judged. With an unknown type ValidarNumeroDocumento also fails, so
                            // the line gets both messages.
                            if (!ValidarTipoDocumento(tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de documento")}.");
                            }
                            if (!ValidarNumeroDocumento(numeroDocumento, tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Número de documento")}.");
                            }

                            // The label given here becomes the capitalised field name in the
                            // message, e.g. "nombre" becomes "Nombre".
                            var validacionNombre = ValidarNombre(nombre, "nombre", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(primerApellido, "primer apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(segundoApellido, "segundo apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            var validacionSexo = ValidarSexo(sexo, tipoDocumento);

                            if (validacionSexo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionSexo}.");
                            }

                            var validarFechaNacimiento = ValidarFechaNacimiento(fechaNacimiento, tipoDocumento);

                            if (validarFechaNacimiento != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validarFechaNacimiento}.");
                            }

                            // Salario SS is the one amount here whose decimal count is not fixed;
                            // it still needs exactly 16 characters and a dot, while the other
                            // amounts need exactly two decimals.
                            if (!ValidarMonto(salarioSS, 16, false))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario SS")}.");
                            }
                            if (!ValidarMonto(aporteOrdinarioVoluntarioSs, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Aporte ordinario voluntario")}.");
                            }
                            if (!ValidarMonto(salarioISR, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario ISR")}.");
                            }
                            if (!ValidarMonto(otrasRemuneraciones, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Otras remuneraciones")}.");
                            }
                            // When the withholding agent field is not blank it must parse as a
                            // long of 9 to 11 digits. Blank padding is allowed around them.
                            if (!string.IsNullOrWhiteSpace(rncCedulaAgenteRetencion))
                            {
                                if (!long.TryParse(rncCedulaAgenteRetencion, out _) || !ValidarRNC(rncCedulaAgenteRetencion))
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                                }
                            }
                            else if (!ValidarRNC(rncCedulaAgenteRetencion, false))
                            {
                                // Reached only for an all-blank field. ValidarRNC without trimming
                                // sees the full 11-character substring, so a blank agent field
                                // passes this test.
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                            }
                            if (!ValidarMonto(remuneracionesOtrosEmpleadores, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }

                            if ((rncCedulaAgenteRetencion != rnc) && (Convert.ToDouble(remuneracionesOtrosEmpleadores) > 0))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }
                            if (!ValidarMonto(ingresosExentosIsr, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                            }
                            else
                            {
                                // A well-formed exempt income amount must still be zero; any other
                                // value, e.g. 0000000000010.00, is reported.
                                if (Convert.ToDecimal(ingresosExentosIsr) != 0)
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                                }
                            }
                            if (!ValidarMonto(saldoFavorPeriodoAnterior, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Saldo a favor del periodo")}.");
                            }
                            if (!ValidarMonto(salarioCotizableInfotep, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario cotizable INFOTEP")}.");
                            }
                            // Accepted income type codes are 0001 to 0008 exactly as four
                            // characters.
                            if (!ValidarTipoIngreso(tipoIngreso))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo ingreso")}.");
                            }

                            // A present block is a 2-digit count followed by a 16-character
                            // amount. ValidarIngresoExento requires a count above zero and a
                            // non-zero amount, and the amount alone must then pass ValidarMonto
                            // with two decimals. Example: "01" followed by "0000000001000.00"
                            // passes; "00" with any amount, or an all-blank block, is reported.
                            if (!string.IsNullOrEmpty(regaliaPascual))
                            {
                                if (ValidarIngresoExento(regaliaPascual))
                                {
                                    if (!ValidarMonto(regaliaPascual.Substring(2, regaliaPascual.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(preaviso))
                            {
                                if (ValidarIngresoExento(preaviso))
                                {
                                    if (!ValidarMonto(preaviso.Substring(2, preaviso.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(pensionAlimenticia))
                            {
                                if (ValidarIngresoExento(pensionAlimenticia))
                                {
                                    if (!ValidarMonto(pensionAlimenticia.Substring(2, pensionAlimenticia.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                }
                            }


                            if (Convert.ToDouble(salarioSS) == 0 && Convert.ToDouble(aporteOrdinarioVoluntarioSs) == 0 && Convert.ToDouble(salarioISR) == 0 && Convert.ToDouble(otrasRemuneraciones) == 0
                                && Convert.ToDouble(remuneracionesOtrosEmpleadores) == 0 && Convert.ToDouble(string.IsNullOrWhiteSpace(regaliaPascual) ? "0" : regaliaPascual) == 0
                                && Convert.ToDouble(string.IsNullOrWhiteSpace(preaviso) ? "0" : preaviso) == 0 && Convert.ToDouble(string.IsNullOrWhiteSpace(pensionAlimenticia) ? "0" : pensionAlimenticia) == 0
                                && Convert.ToDouble(salarioCotizableInfotep) == 0)
                            {
                                _messageErrores.Add($"{tipoLinea}. Todos los montos están vacíos.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached from Substring or Convert failures anywhere in the detail;
                            // messages added before the failure stay in the list.
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                }
            }
            else if (tipoArchivo == TipoArchivo.NovedadesDelPeriodo) // NV
            {
                // Same header, summary and detail checks as AM/AR, with three extra fields right
                // after the payroll key: a 2-character novelty type and start and end dates of 8
                // characters each. These 18 characters shift every later offset, so the fixed part
                // ends at 330 and a line with all three blocks is 384 long.
                for (int i = 0; i < lineas.Length; i++)
                {
                    var noLinea = (i + 1).ToString();
                    var tipoLinea = $"Error en la línea {noLinea} del #tipoLinea";

                    if (i == 0) // Encabezado
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "encabezado");

                        try
                        {
                            if (lineas[i].Length != 20)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del encabezado es de {lineas[i].Length}. Debe ser de 20.");
                                continue;
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string abreviatura = lineas[i].Substring(1, 2);
                            string rncEncabezado = lineas[i].Substring(3, 11);
                            string periodoEncabezado = lineas[i].Substring(14, 6);

                            if (tipoRegistro != "E")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }

                            var validacionAbreviacion = ValidarAbreviacion(abreviatura, tipoArchivo);

                            if (validacionAbreviacion != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionAbreviacion}.");
                                return;
                            }
                            if (!long.TryParse(rncEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                                return;
                            }
                            if (!ValidarRNC(rncEncabezado))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                            }
                            if (!int.TryParse(periodoEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Periodo")}.");
                                return;
                            }

                            var validacionPeriodo = ValidarPeriodo(periodoEncabezado);

                            if (validacionPeriodo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionPeriodo}");
                                return;
                            }

                            rnc = rncEncabezado;

                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else if (i == lineas.Length - 1) // Sumario
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "sumario");

                        try
                        {
                            if (lineas[i].Length != 7)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del sumario es de {lineas[i].Length}. Debe ser de 7.");
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string totalRegistros = lineas[i].Substring(1, 6);

                            if (tipoRegistro != "S")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }
                            if (!int.TryParse(totalRegistros, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                            else if (lineas.Length != int.Parse(totalRegistros))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else // Detalle
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "detalle");

                        try
                        {
                            // 330 = 312 + 18 for the novelty fields, and 384 = 330 + 3 × 18 for
                            // the optional blocks.
                            if (lineas[i].Length < 330)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de mínimo de 330.");
                                continue;
                            }
                            if (lineas[i].Length > 384)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de máximo de de 384.");
                                continue;
                            }

                            var tipoRegistro = lineas[i].Substring(0, 1);
                            var claveNomina = lineas[i].Substring(1, 3);
                            // Novelty type sits at 4 and 5, the start date at 6 to 13 and the end
                            // date at 14 to 21, both as DDMMAAAA; the document type therefore
                            // moves from 4 to 22.
                            var tipoNovedad = lineas[i].Substring(4, 2);
                            var fechaInicio = lineas[i].Substring(6, 8);
                            var fechaFin = lineas[i].Substring(14, 8);
                            var tipoDocumento = lineas[i].Substring(22, 1);
                            var numeroDocumento = lineas[i].Substring(23, 25);
                            var nombre = lineas[i].Substring(48, 50);
                            var primerApellido = lineas[i].Substring(98, 40);
                            var segundoApellido = lineas[i].Substring(138, 40);
                            var sexo = lineas[i].Substring(178, 1);
                            var fechaNacimiento = lineas[i].Substring(179, 8);
                            var salarioSS = lineas[i].Substring(187, 16);
                            var aporteOrdinarioVoluntarioSs = lineas[i].Substring(203, 16);
                            var salarioISR = lineas[i].Substring(219, 16);
                            var otrasRemuneraciones = lineas[i].Substring(235, 16);
                            var rncCedulaAgenteRetencion = lineas[i].Substring(251, 11);
                            var remuneracionesOtrosEmpleadores = lineas[i].Substring(262, 16);
                            var ingresosExentosIsr = lineas[i].Substring(278, 16);
                            var saldoFavorPeriodoAnterior = lineas[i].Substring(294, 16);
                            var salarioCotizableInfotep = lineas[i].Substring(310, 16);
                            var tipoIngreso =lineas[i].Substring(326, 4);


                            var regaliaPascual = lineas[i].Length > 330 ? lineas[i].Substring(330, 18) : string.Empty;
                            var preaviso = lineas[i].Length > 348 ? lineas[i].Substring(348, 18) : string.Empty;
                            var pensionAlimenticia = lineas[i].Length > 366 ? lineas[i].Substring(366, 18) : string.Empty;

                            if (tipoRegistro != "D")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }
                            if (!int.TryParse(claveNomina, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Clave nómina")}.");
                            }

                            // Accepted novelty codes are IN, SA, VC, LV, LM, LD and AD, upper
                            // case.
                            if (!ValidarTipoNovedad(tipoNovedad))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo novedad")}.");
                            }

                            // The start date is required and a blank one gets only the requirement
                            // message. ValidarFecha checks digits, length and day and month
                            // ranges, but not whether the day exists in that month.
                            if (string.IsNullOrWhiteSpace(fechaInicio))
                            {
                                _messageErrores.Add($"{tipoLinea}. El valor \"Fecha de inicio\" es requerido.");
                            }
                            else
                            {
                                if (ValidarFecha(fechaInicio, "fecha de inicio") != "OK")
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Fecha de inicio")}.");
                                }
                            }
                            // The end date may be blank; when present it goes through the same
                            // format check.
                            if (!string.IsNullOrWhiteSpace(fechaFin))
                            {
                                if (ValidarFecha(fechaFin, "fecha de fin") != "OK")
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Fecha de fin")}.");
                                }
                            }

                            // CompararFechas returns false for any date it cannot build, such as a
                            // blank end date or day 31 with month 04, so this order rule only
                            // applies when both are real calendar dates. A start date equal to or
                            // after the end date is reported.
                            if (CompararFechas(fechaInicio, fechaFin, ">") || CompararFechas(fechaInicio, fechaFin, "="))
                            {
                                _messageErrores.Add($"{tipoLinea}. El valor \"Fecha de inicio\" no puede ser mayor o igual al valor \"Fecha de fin\".");
                            }


                            if (!ValidarTipoDocumento(tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de documento")}.");
                            }
                            if (!ValidarNumeroDocumento(numeroDocumento, tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Número de documento")}.");
                            }

                            var validacionNombre = ValidarNombre(nombre, "nombre", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(primerApellido, "primer apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(segundoApellido, "segundo apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            var validacionSexo = ValidarSexo(sexo, tipoDocumento);

                            if (validacionSexo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionSexo}.");
                            }

                            var validarFechaNacimiento = ValidarFechaNacimiento(fechaNacimiento, tipoDocumento);

                            if (validarFechaNacimiento != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validarFechaNacimiento}.");
                            }

                            if (!ValidarMonto(salarioSS, 16, false))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario SS")}.");
                            }
                            if (!ValidarMonto(aporteOrdinarioVoluntarioSs, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Aporte ordinario voluntario")}.");
                            }
                            if (!ValidarMonto(salarioISR, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario ISR")}.");
                            }
                            if (!ValidarMonto(otrasRemuneraciones, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Otras remuneraciones")}.");
                            }
                            // Same agent rule as in the AM/AR branch: a non-blank field must parse
                            // as a long and have 9 to 11 characters once trimmed.
                            if (!string.IsNullOrWhiteSpace(rncCedulaAgenteRetencion))
                            {
                                if (!long.TryParse(rncCedulaAgenteRetencion, out _) || !ValidarRNC(rncCedulaAgenteRetencion))
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                                }
                            }
                            else if (!ValidarRNC(rncCedulaAgenteRetencion, false))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                            }
                            if (!ValidarMonto(remuneracionesOtrosEmpleadores, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }

                            // Compared with the raw header RNC, as for AM/AR; a non-numeric amount
                            // throws here and the catch adds Posiciones inválidas.
                            if ((rncCedulaAgenteRetencion != rnc) && (Convert.ToDouble(remuneracionesOtrosEmpleadores) > 0))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }
                            if (!ValidarMonto(ingresosExentosIsr, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                            }
                            else
                            {
                                if (Convert.ToDecimal(ingresosExentosIsr) != 0)
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                                }
                            }
                            if (!ValidarMonto(saldoFavorPeriodoAnterior, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Saldo a favor del periodo")}.");
                            }
                            if (!ValidarMonto(salarioCotizableInfotep, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario cotizable INFOTEP")}.");
                            }
                            if (!ValidarTipoIngreso(tipoIngreso))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo ingreso")}.");
                            }

                            // Optional blocks follow the same count-plus-amount rule as for AM/AR,
                            // starting at 330 instead of 312.
                            if (!string.IsNullOrEmpty(regaliaPascual))
                            {
                                if (ValidarIngresoExento(regaliaPascual))
                                {
                                    if (!ValidarMonto(regaliaPascual.Substring(2, regaliaPascual.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(preaviso))
                            {
                                if (ValidarIngresoExento(preaviso))
                                {
                                    if (!ValidarMonto(preaviso.Substring(2, preaviso.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(pensionAlimenticia))
                            {
                                if (ValidarIngresoExento(pensionAlimenticia))
                                {
                                    if (!ValidarMonto(pensionAlimenticia.Substring(2, pensionAlimenticia.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                }
                            }


                            // Same all-zero test as for AM/AR over the NV offsets;
                            // saldoFavorPeriodoAnterior and ingresosExentosIsr again stay outside
                            // it.
                            if (Convert.ToDouble(salarioSS) == 0 && Convert.ToDouble(aporteOrdinarioVoluntarioSs) == 0 && Convert.ToDouble(salarioISR) == 0 && Convert.ToDouble(otrasRemuneraciones) == 0
                                && Convert.ToDouble(remuneracionesOtrosEmpleadores) == 0 && Convert.ToDouble(string.IsNullOrWhiteSpace(regaliaPascual) ? "0" : regaliaPascual) == 0
                                && Convert.ToDouble(string.IsNullOrWhiteSpace(preaviso) ? "0" : preaviso) == 0 && Convert.ToDouble(string.IsNullOrWhiteSpace(pensionAlimenticia) ? "0" : pensionAlimenticia) == 0
                                && Convert.ToDouble(salarioCotizableInfotep) == 0)
                            {
                                _messageErrores.Add($"{tipoLinea}. Todos los montos están vacíos.");
                            }
                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                }
            }
            else if (tipoArchivo == TipoArchivo.RectificativaIR13) // RT
            {
                // Rectification layout. Its header stops differently: a wrong abbreviation is
                // recorded and checking continues, while a non-numeric RNC or a rejected period
                // leaves the loop through break, so no later line is examined. Details have 258
                // fixed characters plus up to three 18-character blocks, with a 1-character
                // payroll key and no aporte, salario ISR, INFOTEP or income type fields, and the
                // all-amounts-zero test is not applied.
                for (int i = 0; i < lineas.Length; i++)
                {
                    var noLinea = (i + 1).ToString();
                    var tipoLinea = $"Error en la línea {noLinea} del #tipoLinea";

                    if (i == 0) // Encabezado
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "encabezado");

                        try
                        {
                            if (lineas[i].Length != 20)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del encabezado es de {lineas[i].Length}. Debe ser de 20.");
                                continue;
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string abreviatura = lineas[i].Substring(1, 2);
                            string rncEncabezado = lineas[i].Substring(3, 11);
                            string periodoEncabezado = lineas[i].Substring(14, 6);

                            if (tipoRegistro != "E")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }

                            var validacionAbreviacion = ValidarAbreviacion(abreviatura, tipoArchivo);

                            if (validacionAbreviacion != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionAbreviacion}.");
                            }
                            if (!long.TryParse(rncEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                                break;
                            }
                            if (!ValidarRNC(rncEncabezado))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC")}.");
                            }
                            // A non-numeric period is recorded without stopping here;
                            // ValidarPeriodo below then fails on the same text, adds its own
                            // message and the loop ends through break.
                            if (!int.TryParse(periodoEncabezado, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Periodo")}.");
                            }

                            var validacionPeriodo = ValidarPeriodo(periodoEncabezado);

                            if (validacionPeriodo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionPeriodo}");
                                break;
                            }

                            rnc = rncEncabezado;

                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else if (i == lineas.Length - 1) // Sumario
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "sumario");

                        try
                        {
                            if (lineas[i].Length != 7)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del sumario es de {lineas[i].Length}. Debe ser de 7.");
                            }

                            string tipoRegistro = lineas[i].Substring(0, 1);
                            string totalRegistros = lineas[i].Substring(1, 6);

                            if (tipoRegistro != "S")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }
                            if (!int.TryParse(totalRegistros, out _))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                            else if (lineas.Length != int.Parse(totalRegistros))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Total de registros")}.");
                            }
                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                    else // Detalle
                    {
                        tipoLinea = tipoLinea.Replace("#tipoLinea", "detalle");

                        try
                        {
                            // 258 = 242 + 16, the end of saldoFavorPeriodoAnterior, and 312 = 258
                            // + 3 × 18 for the optional blocks.
                            if (lineas[i].Length < 258)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de mínimo de 258.");
                                continue;
                            }
                            if (lineas[i].Length > 312)
                            {
                                _messageErrores.Add($"{tipoLinea}. La longitud en la línea del detalle es de {lineas[i].Length}. Debe ser de máximo de de 312.");
                                continue;
                            }

                            // Because the payroll key is 1 character instead of 3, the document
                            // type starts at 2 and the name fields sit two characters earlier than
                            // in AM/AR; from salarioSS at 167 the amounts follow without the
                            // aporte and salario ISR slots.
                            var tipoRegistro = lineas[i].Substring(0, 1);
                            var claveNomina = lineas[i].Substring(1, 1);
                            var tipoDocumento = lineas[i].Substring(2, 1);
                            var numeroDocumento = lineas[i].Substring(3, 25);
                            var nombre = lineas[i].Substring(28, 50);
                            var primerApellido = lineas[i].Substring(78, 40);
                            var segundoApellido = lineas[i].Substring(118, 40);
                            var sexo = lineas[i].Substring(158, 1);
                            var fechaNacimiento = lineas[i].Substring(159, 8);
                            var salarioSS = lineas[i].Substring(167, 16);
                            var otrasRemuneraciones = lineas[i].Substring(183, 16);
                            var rncCedulaAgenteRetencion = lineas[i].Substring(199, 11);
                            var remuneracionesOtrosEmpleadores = lineas[i].Substring(210, 16);
                            var ingresosExentosIsr = lineas[i].Substring(226, 16);
                            var saldoFavorPeriodoAnterior = lineas[i].Substring(242, 16);

                            var regaliaPascual = lineas[i].Length > 258 ? lineas[i].Substring(258, 18) : string.Empty;
                            var preaviso = lineas[i].Length > 276 ? lineas[i].Substring(276, 18) : string.Empty;
                            var pensionAlimenticia = lineas[i].Length > 294 ? lineas[i].Substring(294, 18) : string.Empty;

                            if (tipoRegistro != "D")
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de registro")}.");
                            }

                            if (!ValidarTipoDocumento(tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Tipo de documento")}.");
                            }
                            if (!ValidarNumeroDocumento(numeroDocumento, tipoDocumento))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Número de documento")}.");
                            }

                            var validacionNombre = ValidarNombre(nombre, "nombre", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(primerApellido, "primer apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            validacionNombre = ValidarNombre(segundoApellido, "segundo apellido", tipoDocumento);

                            if (validacionNombre != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionNombre}.");
                            }

                            var validacionSexo = ValidarSexo(sexo, tipoDocumento);

                            if (validacionSexo != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validacionSexo}.");
                            }

                            var validarFechaNacimiento = ValidarFechaNacimiento(fechaNacimiento, tipoDocumento);

                            if (validarFechaNacimiento != "OK")
                            {
                                _messageErrores.Add($"{tipoLinea}. {validarFechaNacimiento}.");
                            }

                            // This amount must have exactly two decimals and be non-zero; both of
                            // its messages use the label Salario ISR.
                            if (!ValidarMonto(salarioSS, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Salario ISR")}.");
                            }
                            else if (Convert.ToDouble(salarioSS) == 0)
                            {
                                _messageErrores.Add($"{tipoLinea}. Salario ISR es requerido.");
                            }

                            if (!ValidarMonto(otrasRemuneraciones, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Otras remuneraciones")}.");
                            }
                            // Same agent rule as in the other branches: non-blank text must parse
                            // as a long and trim to 9 to 11 characters, while an all-blank field
                            // passes.
                            if (!string.IsNullOrWhiteSpace(rncCedulaAgenteRetencion))
                            {
                                if (!long.TryParse(rncCedulaAgenteRetencion, out _) || !ValidarRNC(rncCedulaAgenteRetencion))
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                                }
                            }
                            else if (!ValidarRNC(rncCedulaAgenteRetencion, false))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "RNC o cédula del agente de retención")}.");
                            }
                            if (!ValidarMonto(remuneracionesOtrosEmpleadores, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }

                            // Same comparison with the raw header RNC as in the other layouts; a
                            // non-numeric amount throws and the catch reports the line.
                            if ((rncCedulaAgenteRetencion != rnc) && (Convert.ToDouble(remuneracionesOtrosEmpleadores) > 0))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Remuneraciones de otros empleadores")}.");
                            }
                            if (!ValidarMonto(ingresosExentosIsr, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                            }
                            else
                            {
                                if (Convert.ToDecimal(ingresosExentosIsr) != 0)
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Ingresos exentos ISR")}.");
                                }
                            }
                            if (!ValidarMonto(saldoFavorPeriodoAnterior, 16))
                            {
                                _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Saldo a favor del periodo")}.");
                            }

                            // Blocks start at 258 and follow the same count-plus-amount rule as
                            // for AM/AR.
                            if (!string.IsNullOrEmpty(regaliaPascual))
                            {
                                if (ValidarIngresoExento(regaliaPascual))
                                {
                                    if (!ValidarMonto(regaliaPascual.Substring(2, regaliaPascual.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Regalía pascual (saldo 13)")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(preaviso))
                            {
                                if (ValidarIngresoExento(preaviso))
                                {
                                    if (!ValidarMonto(preaviso.Substring(2, preaviso.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Preaviso, cesantía, viáticos e indemnizaciones por accidentes")}.");
                                }
                            }
                            if (!string.IsNullOrEmpty(pensionAlimenticia))
                            {
                                if (ValidarIngresoExento(pensionAlimenticia))
                                {
                                    if (!ValidarMonto(pensionAlimenticia.Substring(2, pensionAlimenticia.Length - 2), 16))
                                    {
                                        _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                    }
                                }
                                else
                                {
                                    _messageErrores.Add($"{tipoLinea}. {_mensajeValor.Replace("#nombreValor", "Retención pensión alimenticia")}.");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _messageErrores.Add($"{tipoLinea}. Posiciones inválidas.");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Looks for a registered pair with exactly this abbreviation, case included, and the
        /// selected type. A miss yields default(ArchivoData), whose null Abreviacion triggers the
        /// mismatch message; otherwise the result is "OK". Duplicates and the order of registration
        /// do not change the outcome.
        /// </summary>
        private static string ValidarAbreviacion(string abreviacion, TipoArchivo tipoArchivo)
        {
            var valid = _abreviacionesValidas.Where(x => x.Abreviacion == abreviacion && x.TipoArchivo == tipoArchivo).FirstOrDefault();

            if (valid.Abreviacion == null)
            {
                return "El valor \"Proceso\" no coincide con el valor seleccionado en \"Tipo de archivo\"";
            }

            return "OK";
        }

        /// <summary>
        /// Tests only the length of the RNC text, 9 to 11 characters, and nothing about its digits.
        /// With ignorarNulos the value is trimmed first, so "123456789  " counts as 9; without it
        /// the raw length is used, and any 11-character substring, blanks included, passes.
        /// </summary>
        private static bool ValidarRNC(string rnc, bool ignorarNulos = true)
        {
            if (ignorarNulos)
            {
                return !((rnc.Trim().Length < 9) || (rnc.Trim().Length > 11));
            }
            else
            {
                return !((rnc.Length < 9) || (rnc.Length > 11));
            }
        }

        /// <summary>
        /// Expects MMAAAA: six numeric characters whose first two lie between 01 and 12. The
        /// messages use lower-case labels, e.g. "mes del periodo" for "132345". The year digits are
        /// not range-checked, so any four digits pass.
        /// </summary>
        private static string ValidarPeriodo(string periodo)
        {
            if (!int.TryParse(periodo, out _))
            {
                return _mensajeValor.Replace("#nombreValor", "periodo");
            }

            if (periodo.Length != 6)
            {
                return _mensajeValor.Replace("#nombreValor", "periodo");
            }

            var mesPeriodo = Convert.ToInt32(periodo.Substring(0, 2));

            if (mesPeriodo < 1 || mesPeriodo > 12)
            {
                return _mensajeValor.Replace("#nombreValor", "mes del periodo");
            }

            var anhoPeriodo = periodo.Substring(2, periodo.Length - 2);

            if (anhoPeriodo.Length != 4)
            {
                _mensajeValor.Replace("#nombreValor", "año del periodo");
            }

            return "OK";
        }

        /// <summary>
        /// Accepts C, N and P, upper case only; anything else, blank included, is rejected.
        /// </summary>
        private static bool ValidarTipoDocumento(string tipoDocumento)
        {
            return !((tipoDocumento != "C") && (tipoDocumento != "P") && (tipoDocumento != "N"));
        }

        /// <summary>
        /// Checks the 25-character document number by type. N must parse as an int, so values above
        /// 2147483647 fail, and be at least 8 characters once trimmed. C must parse as a long and
        /// be exactly 11 characters once trimmed. P may hold only ASCII letters, digits and spaces
        /// and needs at least 9 characters once trimmed. Any other type fails.
        /// </summary>
        private static bool ValidarNumeroDocumento(string numeroDocumento, string tipoDocumento)
        {
            switch (tipoDocumento)
            {
                case "N":
                    // int.TryParse accepts the surrounding blanks of the padded field, so
                    // "12345678" followed by spaces parses.
                    if (!int.TryParse(numeroDocumento, out _))
                    {
                        return false;
                    }
                    else
                    {
                        if (numeroDocumento.Trim().Length < 8)
                        {
                            return false;
                        }
                    }
                    break;
                case "C":
                    // A long holds up to 19 digits, so the 11-character rule below is what limits
                    // the length here.
                    if (!long.TryParse(numeroDocumento, out _))
                    {
                        return false;
                    }
                    else
                    {
                        if (numeroDocumento.Trim().Length != 11)
                        {
                            return false;
                        }
                    }
                    break;
                case "P":
                    // The pattern allows spaces anywhere, so blank padding is accepted and the
                    // trimmed-length test below is what rejects an empty field.
                    Regex r = new Regex("^[a-zA-Z0-9 ]*$");
                    if (!r.IsMatch(numeroDocumento))
                    {
                        return false;
                    }
                    else
                    {
                        if (numeroDocumento.Trim().Length < 9)
                        {
                            return false;
                        }
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Blank names are allowed for C and N and reported as required for any other type.
        /// Non-blank text may hold only ASCII letters and spaces, so accented letters or ñ are
        /// reported as invalid. The label is capitalised for the message, e.g. "segundo apellido"
        /// becomes "Segundo apellido".
        /// </summary>
        private static string ValidarNombre(string nombre, string parteNombre, string tipoDocumento)
        {
            if ((tipoDocumento != "C") && (tipoDocumento != "N") && string.IsNullOrWhiteSpace(nombre))
            {
                return $"El valor \"{parteNombre.Substring(0, 1).ToUpper() + parteNombre.Substring(1, parteNombre.Length - 1)}\" es requerido";
            }

            Regex r = new Regex("^[a-zA-Z ]*$");
            if (!r.IsMatch(nombre))
            {
                return $"El valor \"{parteNombre.Substring(0, 1).ToUpper() + parteNombre.Substring(1, parteNombre.Length - 1)}\" es inválido";
            }
            return "OK";
        }

        /// <summary>
        /// For C and N sex may be blank; for any other type it is required. When present it must be
        /// M or F, upper case; any other letter gets the invalid message.
        /// </summary>
        private static string ValidarSexo(string sexo, string tipoDocumento)
        {
            if (tipoDocumento == "C" || tipoDocumento == "N")
            {
                if (string.IsNullOrWhiteSpace(sexo))
                {
                    return "OK";
                }
                else
                {
                    if (sexo == "M" || sexo == "F")
                    {
                        return "OK";
                    }
                    else
                    {
                        return _mensajeValor.Replace("#nombreValor", "Sexo");
                    }
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(sexo))
                {
                    return "El valor \"Sexo\" es requerido";
                }
                else
                {
                    if (sexo == "M" || sexo == "F")
                    {
                        return "OK";
                    }
                    else
                    {
                        return _mensajeValor.Replace("#nombreValor", "Sexo");
                    }
                }
            }
        }

        /// <summary>
        /// Checks a DDMMAAAA text: numeric, 8 characters, day 01 to 31 and month 01 to 12. It does
        /// not check the year or whether the day exists in the month, so 31 with month 02 passes.
        /// Any formato other than the default skips every check and returns "OK". The label is
        /// capitalised before it goes into the message.
        /// </summary>
        private static string ValidarFecha(string fecha, string nombreCampo, string formato = "DDMMAAAA")
        {
            nombreCampo = nombreCampo.Substring(0, 1).ToUpper() +
                nombreCampo.Substring(1, nombreCampo.Length - 1);

            if (formato == "DDMMAAAA")
            {
                // int.TryParse also accepts a leading sign; such text can pass the length test but
                // then fails the day range, since "-1" converts to -1.
                if (!int.TryParse(fecha, out _))
                {
                    return _mensajeValor.Replace("#nombreValor", nombreCampo);
                }

                if (fecha.Length != 8)
                {
                    return _mensajeValor.Replace("#nombreValor", nombreCampo);
                }

                var diasFecha = fecha.Substring(0, 2);
                var mesFecha = fecha.Substring(2, 2);

                if (Convert.ToInt32(diasFecha) < 1 || Convert.ToInt32(diasFecha) > 31)
                {
                    return _mensajeValor.Replace("#nombreValor", nombreCampo);
                }
                if (Convert.ToInt32(mesFecha) < 1 || Convert.ToInt32(mesFecha) > 12)
                {
                    return _mensajeValor.Replace("#nombreValor", nombreCampo);
                }
            }

            return "OK";
        }

        /// <summary>
        /// For C and N a blank birth date is accepted; a present one must pass ValidarFecha, form a
        /// real calendar date and not lie in the future. Building the DateTime is what rejects days
        /// that do not exist in their month, e.g. 31 with month 04, and year 0000. The other branch
        /// applies the same rules with separate messages for day and month.
        /// </summary>
        private static string ValidarFechaNacimiento(string fechaNacimiento, string tipoDocumento)
        {
            if (tipoDocumento == "C" || tipoDocumento == "N")
            {
                if (string.IsNullOrWhiteSpace(fechaNacimiento))
                {
                    return "OK";
                }

                try
                {
                    var validarFecha = ValidarFecha(fechaNacimiento, "fecha de nacimiento");

                    if (validarFecha != "OK")
                    {
                        return validarFecha;
                    }

                    var diasFechaNac = fechaNacimiento.Substring(0, 2);
                    var mesFechaNac = fechaNacimiento.Substring(2, 2);
                    var anhoFechaNac = fechaNacimiento.Substring(4, 4);

                    // The DateTime constructor throws for impossible dates, and the catch below
                    // turns that into the generic invalid message.
                    var fechaNacimientoDate = new DateTime(Convert.ToInt32(anhoFechaNac), Convert.ToInt32(mesFechaNac), Convert.ToInt32(diasFechaNac));

                    // Compared with the local current time, so a birth date of today, at midnight,
                    // is not in the future and passes.
                    if (fechaNacimientoDate > DateTime.Now)
                    {
                        return "El valor \"Fecha de nacimiento\" no puede ser mayor a la fecha actual";
                    }
                }
                catch (Exception ex)
                {
                    return _mensajeValor.Replace("#nombreValor", "Fecha de nacimiento");
                }
            }
            else
            {
                // For other document types the birth date is required.
                if (string.IsNullOrWhiteSpace(fechaNacimiento))
                {
                    return "El valor \"Fecha de nacimiento\" es requerido";
                }
                // This branch checks digits and length directly rather than through ValidarFecha,
                // so its day and month messages can name the failing part.
                if (!int.TryParse(fechaNacimiento, out _))
                {
                    return _mensajeValor.Replace("#nombreValor", "Fecha de nacimiento");
                }

                if (fechaNacimiento.Length != 8)
                {
                    return _mensajeValor.Replace("#nombreValor", "Fecha de nacimiento");
                }

                var diasFechaNac = fechaNacimiento.Substring(0, 2);
                var mesFechaNac = fechaNacimiento.Substring(2, 2);
                var anhoFechaNac = fechaNacimiento.Substring(4, 4);

                // Day and month get their own labels here, e.g. day 00 gives the Día fecha de
                // nacimiento message.
                if (Convert.ToInt32(diasFechaNac) < 1 || Convert.ToInt32(diasFechaNac) > 31)
                {
                    return _mensajeValor.Replace("#nombreValor", "Día fecha de nacimiento");
                }
                if (Convert.ToInt32(mesFechaNac) < 1 || Convert.ToInt32(mesFechaNac) > 12)
                {
                    return _mensajeValor.Replace("#nombreValor", "Mes fecha de nacimiento");
                }
                DateTime fechaNacimientoDate;
                try
                {
                    // Day and month are in range by now, so only combinations that do not exist,
                    // such as day 30 with month 02, or year 0000, can throw here.
                    fechaNacimientoDate = new DateTime(Convert.ToInt32(anhoFechaNac), Convert.ToInt32(mesFechaNac), Convert.ToInt32(diasFechaNac));
                }
                catch (Exception ex)
                {
                    return _mensajeValor.Replace("#nombreValor", "Fecha de nacimiento");
                }

                if (fechaNacimientoDate > DateTime.Now)
                {
                    return "El valor\"Fecha de nacimiento\" no puede ser mayor a la fecha actual";
                }
            }

            return "OK";

        }

        /// <summary>
        /// Checks a fixed-width amount: exactly longitud characters, containing a dot, and, when
        /// validarLongitudDecimal is set, exactly two characters after the first dot; then
        /// decimal.TryParse under the current culture. With 16: "0000000001500.00" passes,
        /// "000000001500.000" fails the two-decimal rule and "0000000000001500" fails for lack of a
        /// dot.
        /// </summary>
        private static bool ValidarMonto(string monto, int longitud, bool validarLongitudDecimal = true)
        {
            if (monto.Length != longitud)
            {
                return false;
            }
            if (!monto.Contains("."))
            {
                return false;
            }
            if (validarLongitudDecimal)
            {
                // Contains(".") above guarantees a second element here; with several dots only the
                // text between the first and second dot is measured.
                if (monto.Split('.')[1].Length != 2)
                {
                    return false;
                }
            }

            // decimal.TryParse without a culture argument reads separators by the current
            // culture's rules.
            if (!decimal.TryParse(monto, out _))
            {
                return false;
            }

            return true;
        }

        private static bool ValidarTipoIngreso(string tipoIngreso)
        {
            return !((tipoIngreso != "0001") && (tipoIngreso != "0002") && (tipoIngreso != "0003") && (tipoIngreso != "0004") && (tipoIngreso != "0005")
                && (tipoIngreso != "0006") && (tipoIngreso != "0007") && (tipoIngreso != "0008"));
        }

        /// <summary>
        /// Accepted novelty codes, compared as exact 2-character upper-case text.
        /// </summary>
        private static bool ValidarTipoNovedad(string tipoNovedad)
        {
            return !((tipoNovedad != "IN") && (tipoNovedad != "SA") && (tipoNovedad != "VC") && (tipoNovedad != "LV") && (tipoNovedad != "LM")
                && (tipoNovedad != "LD") && (tipoNovedad != "AD"));
        }

        /// <summary>
        /// Builds both DDMMAAAA texts into dates and applies the comparator, one of &gt;, &lt;, =
        /// or !=; an unknown comparator gives false. Any failure to build either date, such as
        /// blank text, a non-numeric part or an impossible day, is caught and also yields false, so
        /// a false result does not say whether the dates were comparable. A formato other than the
        /// default returns true without comparing.
        /// </summary>
        private static bool CompararFechas(string fecha1, string fecha2, string comparador, string formato = "DDMMAAAA")
        {
            try
            {
                if (formato == "DDMMAAAA")
                {
                    int dia1 = Convert.ToInt32(fecha1.Substring(0, 2));
                    int mes1 = Convert.ToInt32(fecha1.Substring(2, 2));
                    int anho1 = Convert.ToInt32(fecha1.Substring(4, 4));

                    DateTime fecha1Date = new DateTime(anho1, mes1, dia1);

                    int dia2 = Convert.ToInt32(fecha2.Substring(0, 2));
                    int mes2 = Convert.ToInt32(fecha2.Substring(2, 2));
                    int anho2 = Convert.ToInt32(fecha2.Substring(4, 4));

                    DateTime fecha2Date = new DateTime(anho2, mes2, dia2);

                    switch (comparador)
                    {
                        case ">":
                            return (fecha1Date > fecha2Date);
                        case "<":
                            return (fecha1Date < fecha2Date);
                        case "=":
                            return (fecha1Date == fecha2Date);
                        case "!=":
                            return (fecha1Date != fecha2Date);
                        default:
                            return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits an 18-character block into its 2-digit count and the amount after it. The result
        /// is true only when the count is above 0 and the amount converts to a non-zero number; a
        /// zero count, a zero amount or text that does not convert, blanks included, gives false.
        /// </summary>
        private static bool ValidarIngresoExento(string ingresoExento)
        {
            var cantidadIngreso = ingresoExento.Substring(0, 2);
            var montoIngreso = ingresoExento.Substring(2, ingresoExento.Length - 2);

            try
            {
                if (Convert.ToInt32(cantidadIngreso) > 0)
                {
                    if (Convert.ToDouble(montoIngreso) == 0)
                    {
                        return false;

                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
