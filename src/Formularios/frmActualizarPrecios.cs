/*
 * Loads an .xlsx workbook chosen by the user, reads one of its sheets into the grid with an OleDb
 * query, and turns each grid row into an UPDATE on productos or colonias. The file button stores
 * nombreArchivo and fills the sheet combo. Picking a sheet writes a SELECT, chosen by the checked
 * radio button, into textBox1; cargar runs it, fills datosExcel and enables btnIniciar, which runs
 * iniciarProceso. The radio button, and cboCampos under Otros, must stay as they were when the
 * sheet was read, because iniciarProceso looks cells up by the column names that query returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Jet.OleDb; //Mono no trae OleDb: la misma lectura del libro con el sustituto de stubs/Jet
using Excel = Microsoft.Office.Interop.Excel;
using SelbeFen.Modulos;
using System.Collections.Generic;


using System.Configuration;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Formulario que busca actualizar los precios ya sea de venta y de compra por medio de un archivo de excel previamente seleccionado
    /// </summary>
    public partial class frmActualizarPrecios : Form
    {
        /// <summary>
        /// Variable publica que almacena el archivo de excel seleccionado
        /// </summary>
        public Excel.Workbook libroDeTrabajo;
        /// <summary>
        /// Full path of the chosen workbook. cargar puts it into the Jet connection string, so it
        /// stays empty until a file has been picked.
        /// </summary>
        private string nombreArchivo = "";
        public frmActualizarPrecios()
        {
            // Must run before the color call below, so the controls passed to it already exist.
            InitializeComponent();

            Globales.cambiarColor(new List<Control>
            {
                this,
                btnCargar,
                button1,
                btnIniciar,
                btnTerminar
            }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmActualizarPrecios_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Evento que procesa que el usuario preciona un boton de elado del teclado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmActualizarPrecios_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees Escape even when a child control has focus, because KeyPreview is set
            // in the designer.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Evento que procesa el cierre del formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Evento que procesa el inicio del proceso de carga
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // iniciarProceso runs synchronously on the UI thread, so the wait cursor covers the
            // whole run.
            Cursor.Current = Cursors.WaitCursor; //seteamos el icono del mouse en estado "Trabajando"   
            iniciarProceso(); //llamamos a la funcion que actualiza la BD
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Escapa un valor de texto para incluirlo entre comillas simples en una sentencia SQL
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private static string escapar(string valor)
        {
            // Doubles backslashes and single quotes so a cell value stays inside its quoted SQL
            // literal; for example, 2' x\y becomes 2'' x\\y.
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Funcion que procesa el inicio del proceso de carga, se dividira la carga en bloques de sentencias UPDATE para que no se sature el MDA
        /// </summary>
        private void iniciarProceso()
        {
            int inicio = 0;
            int fin = 0;
            // Rows are split into 10 equal blocks, plus one extra block for the remainder. With 23
            // rows, residuo is 3 and divisor is 2, and bloques becomes 11: blocks 1 to 10 take
            // rows 0-1, 2-3 … 18-19, and block 11 takes rows 20-22.
            int bloques = 10; //variable predeterminada que indica la cantidad de bloques en que se dividen las sentencias UPDATE
            int residuo = datosExcel.Rows.Count % bloques; //modulo, sirve para ver si quedan UPDATE residuales, osea que son menos de a los bloques establecidos
            DataGridViewRow fila = null;
            string sql;
            // With fewer than 10 rows, divisor is 0, so blocks 1 to 10 get fin = -1 and stay
            // empty, and the extra block takes every row. With 0 rows, all ten blocks are empty
            // and nothing is sent.
            int divisor = ((datosExcel.Rows.Count - residuo) / bloques);

            if (residuo > 0) //comprobamos  y le sumamos 1 a la division hecha con anterioridad (bloques), aqui indicamos la cantidad de bloques a "mandar" a procesar
            {
                bloques = bloques + 1;
            }

            // This check runs after the block sizes are computed. Without a selected sheet, no
            // statement is built at all.
            if (comboHojas.SelectedIndex == -1)
            {
                MessageBox.Show("Favor de seleccionar una Hoja del archivo de Excel.", this.Text);
                return;
            }




            for (int ciclo = 1; ciclo <= bloques; ciclo++)
            {
                sql = "";


                // ciclo starts at 1, so block n starts at row divisor*(n-1).
                inicio = (divisor * ciclo) - divisor;

                // Only the extra block added for the remainder takes residuo rows; every other
                // block takes divisor rows.
                if (ciclo == bloques && residuo > 0)
                {
                    fin = (inicio + residuo) - 1;
                }
                else
                {
                    fin = (divisor * ciclo) - 1;
                }

                while (inicio <= fin)
                {
                    fila = datosExcel.Rows[inicio];


                    // The radio buttons are tested in this order, so the final else is the
                    // colonias update, used when none of the other three is checked. An empty cell
                    // holds DBNull, whose ToString() is an empty string.
                    if (rdActualizaRestriccion.Checked)
                    {
                        sql += String.Format("update productos set restriccionCompra='{0}' where codigoInterno='{1}';", escapar(fila.Cells["restriccionCompra"].Value.ToString()), escapar(fila.Cells["CodigoInterno"].Value.ToString()));
                    }
                    else if (rdProductos.Checked)
                    {
                        // Besides both prices, sets estatusProducto to 2 and fechaAlta to now().
                        // The appSettings key sucursal must exist, because its value limits the
                        // update to rows with that idSucursal.
                        sql += String.Format("update productos set precioVenta='{0}',precioCompra='{1}',estatusProducto=2, fechaAlta=now() where codigoInterno='{2}' and idSucursal='{3}';",
                            escapar(fila.Cells["PrecioDeVenta"].Value.ToString()),
                            escapar(fila.Cells["PrecioDeCompra"].Value.ToString()),
                            escapar(fila.Cells["CodigoInterno"].Value.ToString()),
                            ConfigurationManager.AppSettings["sucursal"].ToString());
                    }
                    else if (rdMaximosMinimos.Checked)
                    {

                        // cboCampos picks which columns are written. Each option here reads only
                        // columns returned by the Otros query in comboHojas_SelectedIndexChanged,
                        // except disponibilidad and Datos inventario, which have their own
                        // queries.
                        if (cboCampos.Text.Equals("Unidad de Compra"))
                        {
                            sql += String.Format("update productos set unidadCompra='{0}' where codigoInterno='{1}' and idSucursal='{2}';", escapar(fila.Cells["unidadCompra"].Value.ToString()), escapar(fila.Cells["codigoInterno"].Value.ToString()), ConfigurationManager.AppSettings["sucursal"].ToString());
                        }
                        else if (cboCampos.Text.Equals("Restriccion de Compra"))
                        {
                            sql += String.Format("update productos set restriccionCompra='{0}' where codigoInterno='{1}' and idSucursal='{2}';", escapar(fila.Cells["restriccionCompra"].Value.ToString()), escapar(fila.Cells["codigoInterno"].Value.ToString()), ConfigurationManager.AppSettings["sucursal"].ToString());
                        }
                        else if (cboCampos.Text.Equals("Max. y Min."))
                        {
                            // The maximo=0 condition leaves products that already have a maximum
                            // untouched, so only unset limits are filled.
                            sql += String.Format("update productos set maximo='{0}',minimo='{1}' where codigoInterno='{2}' and idSucursal='{3}' and maximo=0;",
                                escapar(fila.Cells["maximo"].Value.ToString()),
                                escapar(fila.Cells["minimo"].Value.ToString()),
                                escapar(fila.Cells["codigoInterno"].Value.ToString()),
                                ConfigurationManager.AppSettings["sucursal"].ToString());
                        }
                        else if (cboCampos.Text.Equals("disponibilidad"))
                        {
                            // Rows with a blank disponibilidad are skipped instead of writing an
                            // empty value.
                            if (fila.Cells["disponibilidad"].Value.ToString().Trim().Length > 0)
                            {
                                sql += String.Format("update productos set disponibilidad='{0}' where codigoInterno='{1}' and idSucursal='{2}';", escapar(fila.Cells["disponibilidad"].Value.ToString()), escapar(fila.Cells["codigoInterno"].Value.ToString()), ConfigurationManager.AppSettings["sucursal"].ToString());
                            }
                        }
                        else if (cboCampos.Text.Equals("Datos inventario"))
                        {
                            // Datos inventario also skips a row whose disponibilidad is blank,
                            // even when its other columns hold values.
                            if (fila.Cells["disponibilidad"].Value.ToString().Trim().Length > 0)
                            {
                                sql += String.Format("update productos set ubicacion='{0}', minimo='{1}', maximo='{2}', restriccionCompra='{3}', disponibilidad='{4}', diasEntregaProveedor='{5}', unidadCompra='{6}', cicloRevision='{7}' where codigoInterno='{8}' and idSucursal='{9}';",
                                    escapar(fila.Cells["ubicacion"].Value.ToString()),
                                    escapar(fila.Cells["minimo"].Value.ToString()),
                                    escapar(fila.Cells["maximo"].Value.ToString()),
                                    escapar(fila.Cells["restriccionCompra"].Value.ToString()),
                                    escapar(fila.Cells["disponibilidad"].Value.ToString()),
                                    escapar(fila.Cells["diasEntregaProveedor"].Value.ToString()),
                                    escapar(fila.Cells["unidadCompra"].Value.ToString()),
                                    escapar(fila.Cells["cicloRevision"].Value.ToString()),
                                    escapar(fila.Cells["codigoInterno"].Value.ToString()),
                                    ConfigurationManager.AppSettings["sucursal"].ToString());
                            }
                            
                        }
                    }
                    else
                    {
                        // Placeholder {4} is parametro, the fifth argument, so the argument order
                        // differs from the order in the text. The sheet's id column is matched
                        // against idColonia.
                        sql += String.Format("update colonias set flete='{0}',fleteDomingo='{1}',parametro='{4}' where idColonia='{2}' and idSucursal='{3}';",
                           escapar(fila.Cells["Envio"].Value.ToString()),
                           escapar(fila.Cells["EnvioDomingo"].Value.ToString()),
                           escapar(fila.Cells["id"].Value.ToString()),
                           ConfigurationManager.AppSettings["sucursal"].ToString(),
                           escapar(fila.Cells["Parametro"].Value.ToString()));
                    }
                    inicio++;
                }
                // Limpiar is called before every block, including empty ones.
                Globales.oQuery.Limpiar();
                try
                {
                    // An empty string means the block had no rows or every row in it was skipped.
                    if (sql.Length > 0) Globales.oQuery.EjecutarSelect(sql); //con menos filas que bloques quedan bloques vacíos


                }
                catch (Exception barriga)
                {
                    // A failing block is reported with its number, and the loop moves on, so the
                    // blocks after it are still sent.
                    MessageBox.Show("Ocurrio un error al intentar actualizar en el bloque: " + ciclo.ToString() + "\nError: " + barriga.Message, this.Text);
                }
            }
            // Shown whether or not any block failed.
            MessageBox.Show("El intento de actualización ha terminado", this.Text);


        }

        /// <summary>
        /// Evento para cargar el archivo de excel seleccionado por el usuario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

            OpenFileDialog file = new OpenFileDialog();
            try
            {
                // Only .xlsx files are offered; cargar later reads the same path through the Jet
                // OleDb connection.
                file.Filter = "Excel 2010|*.xlsx";
                file.Title = "Seleccione el Archivo de Carga";

                if (file.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Clearing first keeps sheet names from an earlier workbook out of the list.
                    comboHojas.Items.Clear();
                    nombreArchivo = file.FileName;
                    Text = "Actualización de Precios de Productos [" + file.FileName + "]";
                    // The workbook is opened here only to list sheet names; the grid data comes
                    // from cargar. libroDeTrabajo stays open until the form closes.
                    Excel.Application miExcel = new Excel.Application();
                    libroDeTrabajo = miExcel.Workbooks.Open(file.FileName);                    
                    foreach (Excel.Worksheet hoja in libroDeTrabajo.Sheets)
                    {
                        comboHojas.Items.Add(hoja.Name.ToString());
                    }
                    // Only the combo is enabled here; btnIniciar waits until cargar has read a
                    // sheet.
                    activar();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception excepcion)
            {
                // Any failure while opening disables both the combo and btnIniciar and shows the
                // full exception text.
                desactivar();
                MessageBox.Show(excepcion.ToString(), Globales.mensaje("00001"));
            }
        }

        /// <summary>
        /// Funcion para desactivar el combo de seleccion de hojas
        /// </summary>
        private void desactivar()
        {
            comboHojas.Enabled = false;
            btnIniciar.Enabled = false;
        }

        /// <summary>
        /// Funcion para activar el combo de seleccion de hojas
        /// </summary>
        private void activar()
        {
            comboHojas.Enabled = true;
        }

        /// <summary>
        /// Evento para leer el contenido de un archivo seleccionado por el usuario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboHojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor; //icono de mouse en espera
            // The query depends on the radio button checked when the sheet is picked. Changing it
            // afterwards does not reload, and picking the same sheet again raises no
            // SelectedIndexChanged, so another sheet must be picked first.
            if (rdActualizaRestriccion.Checked)
            {
                // [name$] is the Jet syntax for a whole worksheet. Rows with an empty
                // CodigoInterno are dropped.
                textBox1.Text = "select CodigoInterno,restriccionCompra from [" + comboHojas.Text + "$] where CodigoInterno is not null";
            }
            else if (rdProductos.Checked)
            {
                // Only rows with cambioCompra=1 or cambioVenta=1 are loaded, so the sheet needs
                // those two columns even though they are not shown.
                textBox1.Text = "select CodigoInterno,CodigoDeBarra,NombreProducto,PrecioDeCompra,PrecioDeVenta from [" + comboHojas.Text + "$] where CodigoInterno is not null and (cambioCompra=1 or cambioVenta=1)";
            }
            else if (rdMaximosMinimos.Checked && cboCampos.Text.Trim().Equals("disponibilidad"))
            {
                // This case is tested before the general Otros case, and rows whose disponibilidad
                // is -1 are left out.
                textBox1.Text = "select codigoInterno,descripcion,disponibilidad from [" + comboHojas.Text + "$] where codigoInterno is not null and disponibilidad not in (-1)";
            }
            else if (rdMaximosMinimos.Checked)
            {
                // Datos inventario selects every column its UPDATE reads. Every other option
                // shares one query that covers unidadCompra, restriccionCompra, maximo and minimo.
                if (cboCampos.Text.Equals("Datos inventario"))
                {
                    textBox1.Text = "select codigoInterno,descripcion,ubicacion,minimo,maximo,restriccionCompra,disponibilidad,diasEntregaProveedor,unidadCompra,cicloRevision from [" + comboHojas.Text + "$] where codigoInterno is not null ";
                }
                else
                {
                    textBox1.Text = "select codigoInterno,codigoBarra,descripcion,unidadCompra,restriccionCompra,maximo,minimo from [" + comboHojas.Text + "$] where codigoInterno is not null ";
                }
            }
            else
            {
                // id, Envio, EnvioDomingo and Parametro are the columns the colonias UPDATE reads.
                textBox1.Text = "select id,Colonia,Envio,EnvioDomingo,Parametro,CodigoPostal,Municipio from [" + comboHojas.Text + "$] where id is not null";
            }
            
            // cargar reads the query back from textBox1, so the text box carries it between the
            // two methods.
            cargar();
            Cursor.Current = Cursors.Default; //regreso el icono a su estado default
        }

        /// <summary>
        /// Funcion que alimenta los datos cargado en el control especifico
        /// </summary>
        private void cargar()
        {
            // Built from nombreArchivo on each load, so it uses the last file picked.
            String strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + nombreArchivo + ";Extended Properties=Excel 8.0;";
            // The grid, count and start button are reset first, so a failed read leaves nothing
            // for btnIniciar to process.
            datosExcel.DataSource = null;
            registros.Text = "0";
            btnIniciar.Enabled = false;

            DataTable tabla = new DataTable();

            try
            {
                OleDbConnection conexion = new OleDbConnection(strConn);                
                OleDbCommand commandExcel = new OleDbCommand(textBox1.Text, conexion);
                OleDbDataAdapter adaptadorExcel = new OleDbDataAdapter(commandExcel);
                tabla.TableName = "datos";
                adaptadorExcel.Fill(tabla);                
                datosExcel.DataSource = tabla;

                registros.Text = datosExcel.Rows.Count.ToString();
                // Enabled even for zero rows; iniciarProceso then sends nothing and only shows its
                // final message.
                btnIniciar.Enabled = true;
                // Called after binding, because it sets widths on the generated columns by index.
                ajustarTamaños();
                adaptadorExcel.Dispose();
                

                if (datosExcel.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontraron Cambios en los precios.", this.Text);
                }
                
                
            }
            catch (OleDbException)
            {
                // Only OleDbException and AccessViolationException are caught here; other
                // exception types leave this method.
                MessageBox.Show("No se pudo cargar la informacion de la hoja seleccionada o quizas no tenga el Formato correcto", Globales.mensaje("00001"));
                btnIniciar.Enabled = false;
            }
            catch (AccessViolationException)
            {
                MessageBox.Show("No se pudo cargar la informacion de la hoja seleccionada o quizas no tenga el Formato correcto", Globales.mensaje("00001"));
                btnIniciar.Enabled = false;
            }
            
        }

        /// <summary>
        /// Funcion para ajustar los anchos de las columnas del DataGridView segun el tipo de actualizacion seleccionado
        /// </summary>
        private void ajustarTamaños()
        {
            // Column indexes follow the column order of the SELECT built for each mode. Otros
            // keeps the default widths.
            if (rdActualizaRestriccion.Checked)
            {
                datosExcel.Columns[0].Width = 120;
                datosExcel.Columns[1].Width = 120;
                
            }
            else if (rdProductos.Checked)
            {
                // Column 2 is NombreProducto in the products query.
                datosExcel.Columns[2].Width = 335;
            }
            else if (!rdMaximosMinimos.Checked)
            {
                // In colonias mode, columns 0 to 5 are id, Colonia, Envio, EnvioDomingo, Parametro
                // and CodigoPostal.
                datosExcel.Columns[0].Width = 45;
                datosExcel.Columns[1].Width = 300;
                datosExcel.Columns[2].Width = 50;
                datosExcel.Columns[3].Width = 80;
                datosExcel.Columns[4].Width = 60;
                datosExcel.Columns[5].Width = 100;
            }




        }

        private void frmActualizarPrecios_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closes without saving. If no file was loaded, libroDeTrabajo is null, and the
                // empty catch absorbs the resulting exception.
                libroDeTrabajo.Close(false, Type.Missing, Type.Missing);
            }
            catch
            { }
        }

        private void datosExcel_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Joins two fixed sheets on id, Colonia and Municipio, taking Parametro from the
            // second sheet and every other column from the first. The result has the colonias
            // columns, so iniciarProceso reads it through the colonias branch, which runs when
            // none of the other three radio buttons is checked. Both sheet names must exist in the
            // loaded workbook.
            textBox1.Text = "select A.id,A.Colonia,A.Envio, A.EnvioDomingo, B.Parametro, A.CodigoPostal, A.Municipio from [huinala$] A, [miguelAleman$] B where A.id=B.id and A.Colonia=B.Colonia and A.municipio=B.Municipio and A.id is not null";
            cargar();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both checking and unchecking Otros. Index 0 is Unidad de Compra, so Otros
            // starts with that option selected.
            cboCampos.SelectedIndex = 0;
        }

    }
}
