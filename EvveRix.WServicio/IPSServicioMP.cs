#pragma warning disable 1591

namespace EvveRix.WServicio {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WServicio.IPSServicioMP")]
    public interface IPSServicioMP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/ValidaWS", ReplyAction="http://tempuri.org/IPSServicioMP/ValidaWSResponse")]
        string ValidaWS();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/ValidaWS", ReplyAction="http://tempuri.org/IPSServicioMP/ValidaWSResponse")]
        System.Threading.Tasks.Task<string> ValidaWSAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMovimiento", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovimientoResponse")]
        string GuardaMovimiento(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMovimiento", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovimientoResponse")]
        System.Threading.Tasks.Task<string> GuardaMovimientoAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDO, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaIdOperacion", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaIdOperacionResponse")]
        string GuardaIdOperacion(string Id_Operacion, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaIdOperacion", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaIdOperacionResponse")]
        System.Threading.Tasks.Task<string> GuardaIdOperacionAsync(string Id_Operacion, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaInvalida", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaInvalidaResponse")]
        string GuardaInvalida(string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaInvalida", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaInvalidaResponse")]
        System.Threading.Tasks.Task<string> GuardaInvalidaAsync(string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaFolio", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaFolioResponse")]
        string GuardaFolio(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaFolio", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaFolioResponse")]
        System.Threading.Tasks.Task<string> GuardaFolioAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMov", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovResponse")]
        string GuardaMov(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMov", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovResponse")]
        System.Threading.Tasks.Task<string> GuardaMovAsync(int TIPO_MOVTC, string TIPO_TARJETA, int TIPO_ENTRADA, int CODIGO_CAJA, string NUM_TARJETA, string REFER_MOVT, string FECHAHORA_TC, string FECHA_MOVTC, string HORA_MOVTC, string AUTORIZ_MOVTC, string REFER_PS, decimal IMPORTE_MOVTC, decimal CARGO_MOVTC, int RENGLON_MOVCAJ, string ID_CLIENTE, int COD_TCPROMO, string APROBACION_MOV, decimal PROPINA_MOVTC, string NUM_TERMINAL, string ID_PROVEEDOR, string NUM_TRANSAC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/DatosTerminal", ReplyAction="http://tempuri.org/IPSServicioMP/DatosTerminalResponse")]
        string DatosTerminal(string terminal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/DatosTerminal", ReplyAction="http://tempuri.org/IPSServicioMP/DatosTerminalResponse")]
        System.Threading.Tasks.Task<string> DatosTerminalAsync(string terminal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/PermiteMediosPago", ReplyAction="http://tempuri.org/IPSServicioMP/PermiteMediosPagoResponse")]
        string PermiteMediosPago(string usuario, string clave, EvveRix.WServicio.Provedores lista);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/PermiteMediosPago", ReplyAction="http://tempuri.org/IPSServicioMP/PermiteMediosPagoResponse")]
        System.Threading.Tasks.Task<string> PermiteMediosPagoAsync(string usuario, string clave, EvveRix.WServicio.Provedores lista);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/Autenticacion", ReplyAction="http://tempuri.org/IPSServicioMP/AutenticacionResponse")]
        string Autenticacion(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/Autenticacion", ReplyAction="http://tempuri.org/IPSServicioMP/AutenticacionResponse")]
        System.Threading.Tasks.Task<string> AutenticacionAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/CambioPassword", ReplyAction="http://tempuri.org/IPSServicioMP/CambioPasswordResponse")]
        string CambioPassword(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/CambioPassword", ReplyAction="http://tempuri.org/IPSServicioMP/CambioPasswordResponse")]
        System.Threading.Tasks.Task<string> CambioPasswordAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/Venta", ReplyAction="http://tempuri.org/IPSServicioMP/VentaResponse")]
        string Venta(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/Venta", ReplyAction="http://tempuri.org/IPSServicioMP/VentaResponse")]
        System.Threading.Tasks.Task<string> VentaAsync(string Usuario, string Password, string ClientId, string SerialPos, string PubKeyModule, string PubKeyExponent, string Stan, string NumeroCuenta, string NombreTarjetabiente, string FechaExpiracion, string Track1, string Track2, string CVV, string monto, string tipoEntrada, string KSN, string PacketEncryptedTrack, string PAN, string EMVTLVData, string Dato1, string Dato2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMovimientos", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovimientosResponse")]
        string GuardaMovimientos(string terminal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPSServicioMP/GuardaMovimientos", ReplyAction="http://tempuri.org/IPSServicioMP/GuardaMovimientosResponse")]
        System.Threading.Tasks.Task<string> GuardaMovimientosAsync(string terminal);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Provedores", Namespace="http://schemas.datacontract.org/2004/07/")]
    public enum Provedores : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WordPay = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prosepago = 9,
    }
}

#pragma warning restore 1591
