#pragma warning disable 1591

namespace EvveRix.WServicio {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PSServicioMPClient : System.ServiceModel.ClientBase<EvveRix.WServicio.IPSServicioMP>, EvveRix.WServicio.IPSServicioMP {
        
        public PSServicioMPClient() {
        }
        
        public PSServicioMPClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PSServicioMPClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PSServicioMPClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PSServicioMPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ValidaWS() {
            return base.Channel.ValidaWS();
        }

        public System.Threading.Tasks.Task<string> ValidaWSAsync() {
            return base.Channel.ValidaWSAsync();
        }

        public string GuardaMovimiento(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC) {
            return base.Channel.GuardaMovimiento(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDO, NUM_TRANSAC);
        }
        
        public System.Threading.Tasks.Task<string> GuardaMovimientoAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC) {
            return base.Channel.GuardaMovimientoAsync(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDO, NUM_TRANSAC);
        }
        
        public string GuardaIdOperacion(string Id_Operacion, string NUM_TRANSAC) {
            return base.Channel.GuardaIdOperacion(Id_Operacion, NUM_TRANSAC);
        }
        
        public System.Threading.Tasks.Task<string> GuardaIdOperacionAsync(string Id_Operacion, string NUM_TRANSAC) {
            return base.Channel.GuardaIdOperacionAsync(Id_Operacion, NUM_TRANSAC);
        }
        
        public string GuardaInvalida(string NUM_TRANSAC) {
            return base.Channel.GuardaInvalida(NUM_TRANSAC);
        }
        
        public System.Threading.Tasks.Task<string> GuardaInvalidaAsync(string NUM_TRANSAC) {
            return base.Channel.GuardaInvalidaAsync(NUM_TRANSAC);
        }
        
        public string GuardaFolio(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC) {
            return base.Channel.GuardaFolio(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);
        }
        
        public System.Threading.Tasks.Task<string> GuardaFolioAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC) {
            return base.Channel.GuardaFolioAsync(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);
        }
        
        public string GuardaMov(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC) {
            return base.Channel.GuardaMov(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);
        }
        
        public System.Threading.Tasks.Task<string> GuardaMovAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC) {
            return base.Channel.GuardaMovAsync(TIPO_MOVTC, TIPO_TARJETA, TIPO_ENTRADA, CODIGO_CAJA, NUM_TARJETA, REFER_MOVT, FECHAHORA_TC, FECHA_MOVTC, HORA_MOVTC, AUTORIZ_MOVTC, REFER_PS, IMPORTE_MOVTC, CARGO_MOVTC, RENGLON_MOVCAJ, ID_CLIENTE, COD_TCPROMO, APROBACION_MOV, PROPINA_MOVTC, NUM_TERMINAL, ID_PROVEEDOR, NUM_TRANSAC);
        }
        
        public string DatosTerminal(string terminal) {
            return base.Channel.DatosTerminal(terminal);
        }
        
        public System.Threading.Tasks.Task<string> DatosTerminalAsync(string terminal) {
            return base.Channel.DatosTerminalAsync(terminal);
        }
        
        public string PermiteMediosPago(string usuario, string clave, EvveRix.WServicio.Provedores lista) {
            return base.Channel.PermiteMediosPago(usuario, clave, lista);
        }
        
        public System.Threading.Tasks.Task<string> PermiteMediosPagoAsync(string usuario, string clave, EvveRix.WServicio.Provedores lista) {
            return base.Channel.PermiteMediosPagoAsync(usuario, clave, lista);
        }
        
        public string Autenticacion(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan) {
            return base.Channel.Autenticacion(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan);
        }
        
        public System.Threading.Tasks.Task<string> AutenticacionAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan) {
            return base.Channel.AutenticacionAsync(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan);
        }
        
        public string CambioPassword(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword) {
            return base.Channel.CambioPassword(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan, newPassword);
        }
        
        public System.Threading.Tasks.Task<string> CambioPasswordAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword) {
            return base.Channel.CambioPasswordAsync(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan, newPassword);
        }
        
        public string Venta(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2) {
            return base.Channel.Venta(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan, NumeroCuenta, NombreTarjetabiente, FechaExpiracion, Track1, Track2, CVV, monto, tipoEntrada, KSN, PacketEncryptedTrack, PAN, EMVTLVData, Dato1, Dato2);
        }
        
        public System.Threading.Tasks.Task<string> VentaAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2) {
            return base.Channel.VentaAsync(Usuario, Password, ClientId, SerialPos, PubKeyModule, PubKeyExponent, Stan, NumeroCuenta, NombreTarjetabiente, FechaExpiracion, Track1, Track2, CVV, monto, tipoEntrada, KSN, PacketEncryptedTrack, PAN, EMVTLVData, Dato1, Dato2);
        }
        
        public string GuardaMovimientos(string terminal) {
            return base.Channel.GuardaMovimientos(terminal);
        }
        
        public System.Threading.Tasks.Task<string> GuardaMovimientosAsync(string terminal) {
            return base.Channel.GuardaMovimientosAsync(terminal);
        }
    }
}

#pragma warning restore 1591
