/*
 * Loads rows from one of two connections when the form loads, lists one column of them, and
 * narrows that list as the user types in the search box. Selecting a list item records its table
 * row in filaElegida and enables Elegir. Elegir, Enter or a double-click then copies the text into
 * the caller's text box, puts the row's identifier column into that box's Tag, and closes the
 * form. Closing with an empty search box clears the box and its Tag instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static ZenviTec.CA_General;
using static PS_ComponentesNET.ComponentesNetGeneral;
using static PS_ControlesNET.ControlesNetGeneral;

namespace ZenviTec {
    public class FrmBusqueda : Form {
        private DataTable tabladedatos;
        private TextBox cajaDestino;
        private string sentenciaBusqueda;
        private string buscar;
        private string identificadorBuscado;
        private int tipoconexion;
        private Label lblBuscar;
        private TextBox txtBuscar;
        private ListBox lbxResultados;
        private Button btnElegir;
        /// <summary>
        /// -1 means no row is chosen; else the row of tabladedatos of the item chosen. Elegir
        /// resets it when the list is empty.
        /// </summary>
        private int filaElegida = -1;
        private IContainer components = null;

        /// <summary>
        /// sentencia is the query run on load; busqueda is the column listed and filtered;
        /// identificador is the column copied into caja.Tag. tipo 0 picks ConexionCA and any other
        /// value picks ConexionPV. KeyPreview lets the form's KeyDown see Escape and F1 before the
        /// focused control does.
        /// </summary>
        public FrmBusqueda( string sentencia, string encabezado, TextBox caja,
                            string identificador, string busqueda, int tipo ) {
            Text = "Búsqueda de " + encabezado;
            sentenciaBusqueda = sentencia;
            buscar = busqueda;
            cajaDestino = caja;
            identificadorBuscado = identificador;
            tipoconexion = tipo;
            KeyPreview = true;
            InitializeComponent();
        }

        /// <summary>
        /// Setting txtBuscar.Text from code, as selection and Elegir do, also raises this event. An
        /// empty box lists the whole table again.
        /// </summary>
        private void txtBuscar_TextChanged( object sender, EventArgs e ) {
            if ( txtBuscar.Text.Length > 0 ) {
                Filtro( lbxResultados, txtBuscar, tabladedatos, buscar + " LIKE '%", buscar, "", "", 1 );
                BorraContenidoListBox( txtBuscar, lbxResultados );
            } else
                CA_DespliegaDatos.DespliegaListaBusqueda( tabladedatos, lbxResultados, buscar );
        }

        private void FrmBusqueda_Load( object sender, EventArgs e ) {
            if ( tipoconexion == 0 )
                tabladedatos = ObtieneDatosParaDataTable( sentenciaBusqueda, ConexionCA );
            else
                tabladedatos = ObtieneDatosParaDataTable( sentenciaBusqueda, ConexionPV );
            CA_DespliegaDatos.DespliegaListaBusqueda( tabladedatos, lbxResultados, buscar );
        }

        /// <summary>
        /// Does nothing while the search box is empty. The row comes from filaElegida, so an item
        /// must have been selected first. With no items listed, the form returns to its starting
        /// state: Elegir disabled, no row chosen, and the full list shown.
        /// </summary>
        private void btnElegir_Click( object sender, EventArgs e ) {
            if ( txtBuscar.Text != "" ) {
                if ( lbxResultados.Items.Count > 0 ) {
                    cajaDestino.Text = txtBuscar.Text;
                    cajaDestino.Tag = tabladedatos.Rows[filaElegida][identificadorBuscado].ToString();
                    Close();
                } else {
                    MessageBox.Show( "No hay elemento a elegir, realice otra búsqueda." );
                    btnElegir.Enabled = false;
                    filaElegida = -1;
                    txtBuscar.Text = "";
                    txtBuscar.Focus();
                    CA_DespliegaDatos.DespliegaListaBusqueda( tabladedatos, lbxResultados, buscar );
                }
            }
        }

        private void FrmBusqueda_KeyDown( object sender, KeyEventArgs e ) {
            if ( e.KeyCode == Keys.Escape ) {
                if ( MessageBox.Show( "¿Desea salir?", "Presioné ESC", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                    Close();
            }
            if ( e.KeyCode == Keys.F1 ) {
                // The help file is looked up in the Ayuda folder under the application's start
                // path.
                Help.ShowHelp( this, Application.StartupPath + "\\Ayuda\\CA_ManualUsuario.chm" );
            }
        }

        private void lbxResultados_SelectedIndexChanged( object sender, EventArgs e ) {
            // Single quotes are doubled for the Select filter, so an item O'Neil gives busqueda =
            // 'O''Neil'. If several rows share the same value, the first match is used.
            if ( lbxResultados.SelectedItem != null && lbxResultados.SelectedItem.ToString().Length > 0 ) {
                // The table's row of the item chosen, whether the list is filtered or not.
                filaElegida = tabladedatos.Rows.IndexOf( tabladedatos.Select( buscar + " = '" + lbxResultados.SelectedItem.ToString().Replace( "'", "''" ) + "'" )[0] );
                txtBuscar.Text = lbxResultados.SelectedItem.ToString();
                btnElegir.Enabled = true;
            }
        }

        private void txtBuscar_KeyDown( object sender, KeyEventArgs e ) {
            if ( e.KeyCode == Keys.Down ) {
                lbxResultados.Focus();
                // Selecting index 0 raises SelectedIndexChanged, which records the row and enables
                // Elegir.
                lbxResultados.SelectedIndex = 0;
            }
        }

        private void lbxResultados_KeyDown( object sender, KeyEventArgs e ) {
            // Enter in the list acts the same as the Elegir button, which needs an item chosen.
            if ( e.KeyCode == Keys.Enter && btnElegir.Enabled ) {
                btnElegir_Click( sender, e );
            }
        }

        private void lbxResultados_Click( object sender, EventArgs e ) {
        }

        private void lbxResultados_DoubleClick( object sender, EventArgs e ) {
            // Relies on filaElegida being set by the selection that the first click made.
            if ( lbxResultados.SelectedItem != null && lbxResultados.SelectedItem.ToString().Length > 0 ) {
                cajaDestino.Text = lbxResultados.SelectedItem.ToString();
                cajaDestino.Tag = tabladedatos.Rows[filaElegida][identificadorBuscado].ToString();
                Close();
            }
        }

        /// <summary>
        /// Wired to FormClosed. It keeps the caller's box as Elegir left it unless the search box
        /// was cleared.
        /// </summary>
        private void FrmBusqueda_Leave( object sender, EventArgs e ) {
            if ( txtBuscar.Text.Length == 0 ) {
                cajaDestino.Text = "";
                cajaDestino.Tag = "";
            }
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( FrmBusqueda ) );
            lblBuscar = new Label();
            txtBuscar = new TextBox();
            lbxResultados = new ListBox();
            btnElegir = new Button();
            SuspendLayout();
            // 
            // lblBuscar
            // 
            lblBuscar.AutoSize = true;
            lblBuscar.BackColor = Color.Transparent;
            lblBuscar.Location = new Point( 18, 19 );
            lblBuscar.Margin = new Padding( 4, 0, 4, 0 );
            lblBuscar.Name = "lblBuscar";
            lblBuscar.Size = new Size( 53, 19 );
            lblBuscar.TabIndex = 0;
            lblBuscar.Text = "Buscar";
            // 
            // txtBuscar
            // 
            txtBuscar.Location = new Point( 21, 42 );
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new Size( 183, 27 );
            txtBuscar.TabIndex = 1;
            txtBuscar.TextChanged += new EventHandler( txtBuscar_TextChanged );
            txtBuscar.KeyDown += new KeyEventHandler( txtBuscar_KeyDown );
            // 
            // lbxResultados
            // 
            lbxResultados.FormattingEnabled = true;
            lbxResultados.ItemHeight = 19;
            lbxResultados.Location = new Point( 21, 88 );
            lbxResultados.Name = "lbxResultados";
            lbxResultados.Size = new Size( 388, 422 );
            lbxResultados.TabIndex = 2;
            lbxResultados.Click += new EventHandler( lbxResultados_Click );
            lbxResultados.SelectedIndexChanged += new EventHandler( lbxResultados_SelectedIndexChanged );
            lbxResultados.DoubleClick += new EventHandler( lbxResultados_DoubleClick );
            lbxResultados.KeyDown += new KeyEventHandler( lbxResultados_KeyDown );
            // 
            // btnElegir
            // 
            btnElegir.BackColor = Color.AliceBlue;
            btnElegir.Enabled = false;
            btnElegir.FlatStyle = FlatStyle.Flat;
            btnElegir.Font = new Font( "Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0 );
            btnElegir.ForeColor = Color.FromArgb( 0, 102, 156 );
            btnElegir.Location = new Point( 219, 30 );
            btnElegir.Name = "btnElegir";
            btnElegir.Size = new Size( 89, 47 );
            btnElegir.TabIndex = 3;
            btnElegir.Text = "Elegir";
            btnElegir.UseVisualStyleBackColor = false;
            btnElegir.Click += new EventHandler( btnElegir_Click );
            // 
            // FrmBusqueda
            // 
            AutoScaleDimensions = new SizeF( 8F, 19F );
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size( 430, 536 );
            Controls.Add( btnElegir );
            Controls.Add( lbxResultados );
            Controls.Add( txtBuscar );
            Controls.Add( lblBuscar );
            Font = new Font( "Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject( "$this.Icon" );
            Margin = new Padding( 4, 5, 4, 5 );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBusqueda";
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler( FrmBusqueda_Load );
            KeyDown += new KeyEventHandler( FrmBusqueda_KeyDown );
            FormClosed += new FormClosedEventHandler( FrmBusqueda_Leave );
            ResumeLayout( false );
            PerformLayout();
        }
    }
}
