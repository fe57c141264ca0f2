using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmEnviar
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviar));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.txtEnvia = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtFechaPago = new System.Windows.Forms.DateTimePicker();
            this.txtRestan = new System.Windows.Forms.TextBox();
            this.txtAbono = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboEstatusCobro = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOrigen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEntrega = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPedido = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboUsuario = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkPagado = new System.Windows.Forms.CheckBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.lblEntregado = new System.Windows.Forms.Label();
            this.lblEnRuta = new System.Windows.Forms.Label();
            this.lblCargando = new System.Windows.Forms.Label();
            this.lblImpreso = new System.Windows.Forms.Label();
            this.rCargando = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.txtChecador = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtChofer = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtObservacionesEntrega = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.sEntregado = new System.Windows.Forms.RadioButton();
            this.txtObservacionesSalida = new System.Windows.Forms.TextBox();
            this.rSalida = new System.Windows.Forms.RadioButton();
            this.rImpreso = new System.Windows.Forms.RadioButton();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.btnCancelarenvio = new System.Windows.Forms.Button();
            this.btnBloquear = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(447, 537);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(50, 23);
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Text = "Salir";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.button1_Click);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(11, 34);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(177, 21);
            this.cboSucursal.TabIndex = 10;
            this.cboSucursal.SelectedIndexChanged += new System.EventHandler(this.cboSucursal_SelectedIndexChanged);
            // 
            // txtEnvia
            // 
            this.txtEnvia.Location = new System.Drawing.Point(375, 35);
            this.txtEnvia.Name = "txtEnvia";
            this.txtEnvia.Size = new System.Drawing.Size(118, 20);
            this.txtEnvia.TabIndex = 12;
            this.txtEnvia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEnvia_KeyPress);
            this.txtEnvia.Leave += new System.EventHandler(this.txtEnvia_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtFechaPago);
            this.groupBox1.Controls.Add(this.txtRestan);
            this.groupBox1.Controls.Add(this.txtAbono);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cboEstatusCobro);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtOrigen);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtTotal);
            this.groupBox1.Controls.Add(this.txtFecha);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEntrega);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCliente);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtPedido);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(501, 197);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Información del pedido";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(123, 153);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 13);
            this.label18.TabIndex = 37;
            this.label18.Text = "Fecha Entrega";
            // 
            // txtFechaPago
            // 
            this.txtFechaPago.CustomFormat = "dd/MM/yyyy";
            this.txtFechaPago.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaPago.Location = new System.Drawing.Point(126, 170);
            this.txtFechaPago.Name = "txtFechaPago";
            this.txtFechaPago.Size = new System.Drawing.Size(86, 20);
            this.txtFechaPago.TabIndex = 7;
            // 
            // txtRestan
            // 
            this.txtRestan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRestan.Location = new System.Drawing.Point(365, 168);
            this.txtRestan.Name = "txtRestan";
            this.txtRestan.ReadOnly = true;
            this.txtRestan.Size = new System.Drawing.Size(128, 22);
            this.txtRestan.TabIndex = 9;
            this.txtRestan.TabStop = false;
            this.txtRestan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRestan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRestan_KeyPress);
            // 
            // txtAbono
            // 
            this.txtAbono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAbono.Location = new System.Drawing.Point(223, 168);
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.ReadOnly = true;
            this.txtAbono.Size = new System.Drawing.Size(128, 22);
            this.txtAbono.TabIndex = 8;
            this.txtAbono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAbono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAbono_KeyPress);
            this.txtAbono.Leave += new System.EventHandler(this.txtAbono_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 31;
            this.label15.Text = "Estatus";
            // 
            // cboEstatusCobro
            // 
            this.cboEstatusCobro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatusCobro.FormattingEnabled = true;
            this.cboEstatusCobro.Items.AddRange(new object[] {
            "Por Cobrar",
            "Pago parcial",
            "Pagado",
            "Por Firma"});
            this.cboEstatusCobro.Location = new System.Drawing.Point(10, 169);
            this.cboEstatusCobro.Name = "cboEstatusCobro";
            this.cboEstatusCobro.Size = new System.Drawing.Size(100, 21);
            this.cboEstatusCobro.TabIndex = 6;
            this.cboEstatusCobro.SelectedIndexChanged += new System.EventHandler(this.cboEstatusCobro_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(123, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Origen";
            // 
            // txtOrigen
            // 
            this.txtOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrigen.Location = new System.Drawing.Point(126, 38);
            this.txtOrigen.Name = "txtOrigen";
            this.txtOrigen.ReadOnly = true;
            this.txtOrigen.Size = new System.Drawing.Size(225, 22);
            this.txtOrigen.TabIndex = 1;
            this.txtOrigen.TabStop = false;
            this.txtOrigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrigen_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(362, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Total";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(362, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Fecha";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(365, 126);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(128, 22);
            this.txtTotal.TabIndex = 5;
            this.txtTotal.TabStop = false;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // txtFecha
            // 
            this.txtFecha.Enabled = false;
            this.txtFecha.Location = new System.Drawing.Point(365, 40);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.Size = new System.Drawing.Size(128, 20);
            this.txtFecha.TabIndex = 2;
            this.txtFecha.TabStop = false;
            this.txtFecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFecha_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Entrega";
            // 
            // txtEntrega
            // 
            this.txtEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntrega.Location = new System.Drawing.Point(10, 126);
            this.txtEntrega.Name = "txtEntrega";
            this.txtEntrega.ReadOnly = true;
            this.txtEntrega.Size = new System.Drawing.Size(341, 22);
            this.txtEntrega.TabIndex = 4;
            this.txtEntrega.TabStop = false;
            this.txtEntrega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntrega_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCliente.Location = new System.Drawing.Point(10, 82);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(483, 22);
            this.txtCliente.TabIndex = 3;
            this.txtCliente.TabStop = false;
            this.txtCliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCliente_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Pedido";
            // 
            // txtPedido
            // 
            this.txtPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPedido.Location = new System.Drawing.Point(10, 38);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.ReadOnly = true;
            this.txtPedido.Size = new System.Drawing.Size(100, 22);
            this.txtPedido.TabIndex = 0;
            this.txtPedido.TabStop = false;
            this.txtPedido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPedido_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(362, 153);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 35;
            this.label17.Text = "Restan";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(220, 152);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Abono";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Sucursal";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.txtEnvia);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtComentarios);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cboUsuario);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cboSucursal);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.chkPagado);
            this.groupBox2.Location = new System.Drawing.Point(4, 207);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(501, 140);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Información de destino";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Location = new System.Drawing.Point(10, 78);
            this.txtComentarios.MaxLength = 200;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(483, 53);
            this.txtComentarios.TabIndex = 13;
            this.txtComentarios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComentarios_KeyPress);
            this.txtComentarios.Leave += new System.EventHandler(this.txtComentarios_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(372, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Envía";
            // 
            // cboUsuario
            // 
            this.cboUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsuario.FormattingEnabled = true;
            this.cboUsuario.Location = new System.Drawing.Point(218, 34);
            this.cboUsuario.Name = "cboUsuario";
            this.cboUsuario.Size = new System.Drawing.Size(129, 21);
            this.cboUsuario.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(215, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Usuario";
            // 
            // chkPagado
            // 
            this.chkPagado.AutoSize = true;
            this.chkPagado.Enabled = false;
            this.chkPagado.Location = new System.Drawing.Point(181, 98);
            this.chkPagado.Name = "chkPagado";
            this.chkPagado.Size = new System.Drawing.Size(63, 17);
            this.chkPagado.TabIndex = 3;
            this.chkPagado.Text = "Pagado";
            this.chkPagado.UseVisualStyleBackColor = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(384, 537);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(57, 23);
            this.btnAceptar.TabIndex = 23;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(101, 537);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(91, 23);
            this.btnVisualizar.TabIndex = 22;
            this.btnVisualizar.Text = "Ver pedido";
            this.btnVisualizar.UseVisualStyleBackColor = true;
            this.btnVisualizar.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.lblMensaje);
            this.groupBox3.Controls.Add(this.lblEntregado);
            this.groupBox3.Controls.Add(this.lblEnRuta);
            this.groupBox3.Controls.Add(this.lblCargando);
            this.groupBox3.Controls.Add(this.lblImpreso);
            this.groupBox3.Controls.Add(this.rCargando);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtChecador);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtChofer);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtObservacionesEntrega);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.sEntregado);
            this.groupBox3.Controls.Add(this.txtObservacionesSalida);
            this.groupBox3.Controls.Add(this.rSalida);
            this.groupBox3.Controls.Add(this.rImpreso);
            this.groupBox3.Location = new System.Drawing.Point(4, 351);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(501, 179);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Monitoreo del Pedido";
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.Salmon;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Black;
            this.lblMensaje.Location = new System.Drawing.Point(11, 17);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(482, 34);
            this.lblMensaje.TabIndex = 89;
            this.lblMensaje.Text = "Cancelado";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // lblEntregado
            // 
            this.lblEntregado.Location = new System.Drawing.Point(384, 36);
            this.lblEntregado.Name = "lblEntregado";
            this.lblEntregado.Size = new System.Drawing.Size(109, 13);
            this.lblEntregado.TabIndex = 94;
            this.lblEntregado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnRuta
            // 
            this.lblEnRuta.Location = new System.Drawing.Point(261, 36);
            this.lblEnRuta.Name = "lblEnRuta";
            this.lblEnRuta.Size = new System.Drawing.Size(109, 13);
            this.lblEnRuta.TabIndex = 93;
            this.lblEnRuta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCargando
            // 
            this.lblCargando.Location = new System.Drawing.Point(137, 36);
            this.lblCargando.Name = "lblCargando";
            this.lblCargando.Size = new System.Drawing.Size(109, 13);
            this.lblCargando.TabIndex = 92;
            this.lblCargando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblImpreso
            // 
            this.lblImpreso.Location = new System.Drawing.Point(11, 36);
            this.lblImpreso.Name = "lblImpreso";
            this.lblImpreso.Size = new System.Drawing.Size(109, 13);
            this.lblImpreso.TabIndex = 91;
            this.lblImpreso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rCargando
            // 
            this.rCargando.AutoSize = true;
            this.rCargando.Enabled = false;
            this.rCargando.Location = new System.Drawing.Point(140, 17);
            this.rCargando.Name = "rCargando";
            this.rCargando.Size = new System.Drawing.Size(65, 17);
            this.rCargando.TabIndex = 90;
            this.rCargando.TabStop = true;
            this.rCargando.Text = "Cargado";
            this.rCargando.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(259, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Checador";
            // 
            // txtChecador
            // 
            this.txtChecador.Location = new System.Drawing.Point(259, 111);
            this.txtChecador.Name = "txtChecador";
            this.txtChecador.Size = new System.Drawing.Size(234, 20);
            this.txtChecador.TabIndex = 19;
            this.txtChecador.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChecador_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "Chofer";
            // 
            // txtChofer
            // 
            this.txtChofer.Location = new System.Drawing.Point(10, 111);
            this.txtChofer.Name = "txtChofer";
            this.txtChofer.Size = new System.Drawing.Size(234, 20);
            this.txtChofer.TabIndex = 18;
            this.txtChofer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChofer_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Observaciones Entrega";
            // 
            // txtObservacionesEntrega
            // 
            this.txtObservacionesEntrega.Location = new System.Drawing.Point(10, 150);
            this.txtObservacionesEntrega.Name = "txtObservacionesEntrega";
            this.txtObservacionesEntrega.Size = new System.Drawing.Size(483, 20);
            this.txtObservacionesEntrega.TabIndex = 20;
            this.txtObservacionesEntrega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObservacionesEntrega_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 33;
            this.label11.Text = "Observaciones Salida";
            // 
            // sEntregado
            // 
            this.sEntregado.AutoSize = true;
            this.sEntregado.Enabled = false;
            this.sEntregado.Location = new System.Drawing.Point(387, 17);
            this.sEntregado.Name = "sEntregado";
            this.sEntregado.Size = new System.Drawing.Size(74, 17);
            this.sEntregado.TabIndex = 16;
            this.sEntregado.TabStop = true;
            this.sEntregado.Text = "Entregado";
            this.sEntregado.UseVisualStyleBackColor = true;
            // 
            // txtObservacionesSalida
            // 
            this.txtObservacionesSalida.Location = new System.Drawing.Point(11, 70);
            this.txtObservacionesSalida.Name = "txtObservacionesSalida";
            this.txtObservacionesSalida.Size = new System.Drawing.Size(482, 20);
            this.txtObservacionesSalida.TabIndex = 17;
            this.txtObservacionesSalida.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObservacionesSalida_KeyPress);
            // 
            // rSalida
            // 
            this.rSalida.AutoSize = true;
            this.rSalida.Enabled = false;
            this.rSalida.Location = new System.Drawing.Point(264, 17);
            this.rSalida.Name = "rSalida";
            this.rSalida.Size = new System.Drawing.Size(59, 17);
            this.rSalida.TabIndex = 15;
            this.rSalida.TabStop = true;
            this.rSalida.Text = "En ruta";
            this.rSalida.UseVisualStyleBackColor = true;
            // 
            // rImpreso
            // 
            this.rImpreso.AutoSize = true;
            this.rImpreso.Enabled = false;
            this.rImpreso.Location = new System.Drawing.Point(14, 17);
            this.rImpreso.Name = "rImpreso";
            this.rImpreso.Size = new System.Drawing.Size(62, 17);
            this.rImpreso.TabIndex = 14;
            this.rImpreso.TabStop = true;
            this.rImpreso.Text = "Impreso";
            this.rImpreso.UseVisualStyleBackColor = true;
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.AutoSize = true;
            this.chkMontosCeros.Location = new System.Drawing.Point(4, 541);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.Size = new System.Drawing.Size(91, 17);
            this.chkMontosCeros.TabIndex = 21;
            this.chkMontosCeros.Text = "Montos Ceros";
            this.chkMontosCeros.UseVisualStyleBackColor = true;
            this.chkMontosCeros.CheckedChanged += new System.EventHandler(this.chkMontosCeros_CheckedChanged);
            // 
            // btnCancelarenvio
            // 
            this.btnCancelarenvio.Location = new System.Drawing.Point(283, 537);
            this.btnCancelarenvio.Name = "btnCancelarenvio";
            this.btnCancelarenvio.Size = new System.Drawing.Size(95, 23);
            this.btnCancelarenvio.TabIndex = 25;
            this.btnCancelarenvio.Text = "Cancelar Envio";
            this.btnCancelarenvio.UseVisualStyleBackColor = true;
            this.btnCancelarenvio.Visible = false;
            this.btnCancelarenvio.Click += new System.EventHandler(this.btnCancelarenvio_Click);
            // 
            // btnBloquear
            // 
            this.btnBloquear.Location = new System.Drawing.Point(199, 537);
            this.btnBloquear.Name = "btnBloquear";
            this.btnBloquear.Size = new System.Drawing.Size(78, 23);
            this.btnBloquear.TabIndex = 26;
            this.btnBloquear.Text = "Bloquear";
            this.btnBloquear.UseVisualStyleBackColor = true;
            this.btnBloquear.Visible = false;
            this.btnBloquear.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // frmEnviar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Tan;
            this.ClientSize = new System.Drawing.Size(514, 576);
            this.ControlBox = false;
            this.Controls.Add(this.btnBloquear);
            this.Controls.Add(this.btnCancelarenvio);
            this.Controls.Add(this.chkMontosCeros);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnVisualizar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnviar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de Pedidos";
            this.Load += new System.EventHandler(this.frmEnviar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnviar_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }        
        #endregion
        
        private Button btnCancelar;
        private ComboBox cboSucursal;
        private TextBox txtEnvia;
        private GroupBox groupBox1;
        private Label label4;
        private TextBox txtTotal;
        private Label label3;
        private TextBox txtEntrega;
        private Label label2;
        private TextBox txtCliente;
        private Label label1;
        private TextBox txtPedido;
        private Label label6;
        private GroupBox groupBox2;
        private Label label7;
        private ComboBox cboUsuario;
        private Label label5;
        private Label label8;
        private TextBox txtFecha;
        private Label label9;
        private TextBox txtComentarios;
        private Label label10;
        private TextBox txtOrigen;
        private CheckBox chkPagado;
        private GroupBox groupBox3;
        private RadioButton rImpreso;
        private RadioButton sEntregado;
        private RadioButton rSalida;
        private Label label11;
        private TextBox txtObservacionesSalida;
        private Label label12;
        private TextBox txtObservacionesEntrega;
        private Label label13;
        private TextBox txtChofer;
        private Label label14;
        private TextBox txtChecador;
        public Button btnAceptar;
        public Button btnVisualizar;
        private CheckBox chkMontosCeros;
        private Label label15;
        private ComboBox cboEstatusCobro;
        private Label label17;
        private TextBox txtRestan;
        private Label label16;
        private TextBox txtAbono;
        private Label label18;
        private DateTimePicker txtFechaPago;
        public Button btnCancelarenvio;
        private Label lblMensaje;
        private RadioButton rCargando;
        private Label lblImpreso;
        private Label lblCargando;
        private Label lblEnRuta;
        private Label lblEntregado;

        public Button btnBloquear;        
    }
}
