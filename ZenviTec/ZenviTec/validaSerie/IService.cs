using System;
using System.ServiceModel;

namespace ZenviTec.validaSerie
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "validaSerie.IService")]
    public interface IService
    {

        //********************
        // CONSULTAS
        // *******************

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaFabricantes", ReplyAction = "http://tempuri.org/IService/DespliegaFabricantesResponse")]
        string DespliegaFabricantes();

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaTiposCertificados", ReplyAction = "http://tempuri.org/IService/DespliegaTiposCertificadosResponse")]
        string DespliegaTiposCertificados();

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaEsquemasCertificados", ReplyAction = "http://tempuri.org/IService/DespliegaEsquemasCertificadosResponse")]
        string DespliegaEsquemasCertificados();

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaProductos", ReplyAction = "http://tempuri.org/IService/DespliegaProductosResponse")]
        string DespliegaProductos();

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaTiposSalida", ReplyAction = "http://tempuri.org/IService/DespliegaTiposSalidaResponse")]
        string DespliegaTiposSalida(string Id);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaSolicitudes", ReplyAction = "http://tempuri.org/IService/DespliegaSolicitudesResponse")]
        string DespliegaSolicitudes(string Certificado);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaCertificados", ReplyAction = "http://tempuri.org/IService/DespliegaCertificadosResponse")]
        string DespliegaCertificados(string Opcion, string IDFabricante, string IDTipo, string IDEsquema, string IDProducto, string Fisico, string IDPerfil, string IDUsuario);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaCertificadosPorUsuario", ReplyAction = "http://tempuri.org/IService/DespliegaCertificadosPorUsuarioResponse")]
        string DespliegaCertificadosPorUsuario(String IDMayorista);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaSolicitudSeriesCertificado", ReplyAction = "http://tempuri.org/IService/DespliegaSolicitudSeriesCertificadoResponse")]
        string DespliegaSolicitudSeriesCertificado(String IDSolicitud);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaDatosSolicitud", ReplyAction = "http://tempuri.org/IService/DespliegaDatosSolicitudResponse")]
        string DespliegaDatosSolicitud(String IDSolicitud);

        [OperationContract(Action = "http://tempuri.org/IService/RecibirLoteCertificadosPorUsuario", ReplyAction = "http://tempuri.org/IService/RecibirLoteCertificadosPorUsuarioResponse")]
        string RecibirLoteCertificadosPorUsuario(String UsuarioRec, String IDPerfil, String IDLote);

        [OperationContract(Action = "http://tempuri.org/IService/ValidarCertificadoLote", ReplyAction = "http://tempuri.org/IService/ValidarCertificadoLoteResponse")]
        bool ValidarCertificadoLote(String Usuario, String UsuarioRec, String IDPerfil, String IDLote, String Certificado);

        [OperationContract(Action = "http://tempuri.org/IService/ValidarSalidaCertificado", ReplyAction = "http://tempuri.org/IService/ValidarSalidaCertificadoResponse")]
        string ValidarSalidaCertificado(String json);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaDatosCertificadoSalida", ReplyAction = "http://tempuri.org/IService/DespliegaDatosCertificadoSalidaResponse")]
        string DespliegaDatosCertificadoSalida(String Certificado);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaProductosCorte", ReplyAction = "http://tempuri.org/IService/DespliegaProductosCorteResponse")]
        string DespliegaProductosCorte(String json);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaConsultaProductosCorte", ReplyAction = "http://tempuri.org/IService/DespliegaConsultaProductosCorteResponse")]
        string DespliegaConsultaProductosCorte(String json);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaConsultaCortes", ReplyAction = "http://tempuri.org/IService/DespliegaConsultaCortesResponse")]
        string DespliegaConsultaCortes(String json);

        [OperationContract(Action = "http://tempuri.org/IService/PedidosCertificados", ReplyAction = "http://tempuri.org/IService/PedidosCertificadosResponse")]
        string PedidosCertificados(String json);

        [OperationContract(Action = "http://tempuri.org/IService/CertificadosVendidosPorProducto", ReplyAction = "http://tempuri.org/IService/CertificadosVendidosPorProductoResponse")]
        string CertificadosVendidosPorProducto(String json);

        [OperationContract(Action = "http://tempuri.org/IService/CertificadosProductosRecientes", ReplyAction = "http://tempuri.org/IService/CertificadosProductosRecientesResponse")]
        string CertificadosProductosRecientes(String json);

        //********************
        // ACCIONES
        // *******************

        [OperationContract(Action = "http://tempuri.org/IService/AplicarCorteCertificadosProducto", ReplyAction = "http://tempuri.org/IService/AplicarCorteCertificadosProductoResponse")]
        string AplicarCorteCertificadosProducto(String json);

        [OperationContract(Action = "http://tempuri.org/IService/GeneraCertificados", ReplyAction = "http://tempuri.org/IService/GeneraCertificadosResponse")]
        string GeneraCertificados(int iNumCertificados, string IDFabricante, string IDUsuario, string IDTipo, string IDEsquema, string IDProducto, string Estatus, string Version);

        [OperationContract(Action = "http://tempuri.org/IService/AsignarCertificados", ReplyAction = "http://tempuri.org/IService/AsignarCertificadosResponse")]
        string AsignarCertificados(String json);

        [OperationContract(Action = "http://tempuri.org/IService/CancelarCertificado", ReplyAction = "http://tempuri.org/IService/CancelarCertificadoResponse")]
        string CancelarCertificado(String Usuario, String UsuarioMayorista, String Certificado);

        [OperationContract(Action = "http://tempuri.org/IService/Ventas", ReplyAction = "http://tempuri.org/IService/VentasResponse")]
        string Ventas(string json, int Cantidad);

        [OperationContract(Action = "http://tempuri.org/IService/CantidadCertificados", ReplyAction = "http://tempuri.org/IService/CantidadCertificadosResponse")]
        string CantidadCertificados(String Usuario);

        [OperationContract(Action = "http://tempuri.org/IService/CancelarVenta", ReplyAction = "http://tempuri.org/IService/CancelarVentaResponse")]
        string CancelarVenta(string Usuario, String Certificado, string Folio);


        //*************
        // NUEVAS VALIDACIONES DE CERTIFICADOS
        // ******************************
        [OperationContract(Action = "http://tempuri.org/IService/DespliegaCertificadosTrazabilidadPorUsuario", ReplyAction = "http://tempuri.org/IService/DespliegaCertificadosTrazabilidadPorUsuarioResponse")]
        string DespliegaCertificadosTrazabilidadPorUsuario(string Certificado, String IDMayorista);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaLicenciasReactivaciones", ReplyAction = "http://tempuri.org/IService/DespliegaLicenciasReactivacionesResponse")]
        string DespliegaLicenciasReactivaciones(string Certificado, String IDUsuario);

        [OperationContract(Action = "http://tempuri.org/IService/FoliosCertificados", ReplyAction = "http://tempuri.org/IService/FoliosCertificadosResponse")]
        string FoliosCertificados(String Usuario);

        [OperationContract(Action = "http://tempuri.org/IService/ValidarReferencia", ReplyAction = "http://tempuri.org/IService/ValidarReferenciaResponse")]
        string ValidarReferencia(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ValidaLicencia", ReplyAction = "http://tempuri.org/IService/ValidaLicenciaResponse")]
        string ValidaLicencia(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ActualizarIDEmpresa", ReplyAction = "http://tempuri.org/IService/ActualizarIDEmpresaResponse")]
        string ActualizarIDEmpresa(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ReactivarCertificadoLicencia", ReplyAction = "http://tempuri.org/IService/ReactivarCertificadoLicenciaResponse")]
        string ReactivarCertificadoLicencia(string json);

        [OperationContract(Action = "http://tempuri.org/IService/BuscarCertificados", ReplyAction = "http://tempuri.org/IService/BuscarCertificadosResponse")]
        string BuscarCertificados(String json);

        [OperationContract(Action = "http://tempuri.org/IService/BuscarCertificadosParaDescargaEnvioCorreo", ReplyAction = "http://tempuri.org/IService/BuscarCertificadosParaDescargaEnvioCorreoResponse")]
        string BuscarCertificadosParaDescargaEnvioCorreo(String json);

        [OperationContract(Action = "http://tempuri.org/IService/BuscarCertificadosCanje", ReplyAction = "http://tempuri.org/IService/BuscarCertificadosCanjeResponse")]
        string BuscarCertificadosCanje(String json);

        [OperationContract(Action = "http://tempuri.org/IService/AgregarCanjeTrazabilidad", ReplyAction = "http://tempuri.org/IService/AgregarCanjeTrazabilidadResponse")]
        string AgregarCanjeTrazabilidad(String json);


        [OperationContract(Action = "http://tempuri.org/IService/SendAjax", ReplyAction = "http://tempuri.org/IService/SendAjaxResponse")]
        string SendAjax(string json);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaTiposModulos", ReplyAction = "http://tempuri.org/IService/DespliegaTiposModulosResponse")]
        string DespliegaTiposModulos();

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaModulosCertificado", ReplyAction = "http://tempuri.org/IService/DespliegaModulosCertificadoResponse")]
        string DespliegaModulosCertificado(string json);

        [OperationContract(Action = "http://tempuri.org/IService/GeneraActivacionModulo", ReplyAction = "http://tempuri.org/IService/GeneraActivacionModuloResponse")]
        string GeneraActivacionModulo(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ActualizaEstatusModuloSerialCertificado", ReplyAction = "http://tempuri.org/IService/ActualizaEstatusModuloSerialCertificadoResponse")]
        string ActualizaEstatusModuloSerialCertificado(string json);

        [OperationContract(Action = "http://tempuri.org/IService/EliminaSerialModulo", ReplyAction = "http://tempuri.org/IService/EliminaSerialModuloResponse")]
        string EliminaSerialModulo(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ValidaSerial", ReplyAction = "http://tempuri.org/IService/ValidaSerialResponse")]
        string ValidaSerial(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ValidaSerialRecepcionEnAlmacen", ReplyAction = "http://tempuri.org/IService/ValidaSerialRecepcionEnAlmacenResponse")]
        string ValidaSerialRecepcionEnAlmacen(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ValidaSerialEstatusRecepcionEnAlmacen", ReplyAction = "http://tempuri.org/IService/ValidaSerialEstatusRecepcionEnAlmacenResponse")]
        string ValidaSerialEstatusRecepcionEnAlmacen(string json);

        [OperationContract(Action = "http://tempuri.org/IService/AplicaEsquemaActivaCertificado", ReplyAction = "http://tempuri.org/IService/AplicaEsquemaActivaCertificadoResponse")]
        string AplicaEsquemaActivaCertificado(string json);

        [OperationContract(Action = "http://tempuri.org/IService/DespliegaTrazabilidadCertificadosEsquema", ReplyAction = "http://tempuri.org/IService/DespliegaTrazabilidadCertificadosEsquemaResponse")]
        string DespliegaTrazabilidadCertificadosEsquema(string json);

        [OperationContract(Action = "http://tempuri.org/IService/CambiaEsquemaCertificados", ReplyAction = "http://tempuri.org/IService/CambiaEsquemaCertificadosResponse")]
        string CambiaEsquemaCertificados(string json);

        [OperationContract(Action = "http://tempuri.org/IService/DescontarSaldoTickets", ReplyAction = "http://tempuri.org/IService/DescontarSaldoTicketsResponse")]
        string DescontarSaldoTickets(string json);

        [OperationContract(Action = "http://tempuri.org/IService/ConsultarEsquema", ReplyAction = "http://tempuri.org/IService/ConsultarEsquemaResponse")]
        string ConsultarEsquema(string json);

        [OperationContract(Action = "http://tempuri.org/IService/TransferirTickets", ReplyAction = "http://tempuri.org/IService/TransferirTicketsResponse")]
        string TransferirTickets(string json);

        [OperationContract(Action = "http://tempuri.org/IService/CancelarEsquema", ReplyAction = "http://tempuri.org/IService/CancelarEsquemaResponse")]
        string CancelarEsquema(string json);
    }
}
