/*
 * Calls a remote WCF service through a generated client proxy. ServiceClient derives from
 * ClientBase<IService>, whose constructors pick the endpoint in one of two ways: from the
 * application configuration, either the default endpoint or one named endpoint with an optional
 * address override, or from an explicit binding and address. Every operation method passes its
 * arguments unchanged to base.Channel, the IService channel that ClientBase builds for that
 * endpoint, and returns the service's reply as is, with no parsing, checks or caching here. Each
 * instance holds its own channel, and once that channel faults, later calls on the same instance
 * fail until a new client is created.
 */
namespace ZenviTec.validaSerie {
    
    
    /// <summary>
    /// Represents a configuration-based client for the service endpoints.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class using the default endpoint in the configuration file.
        /// </summary>
        public ServiceClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class using the endpoint with the specified configuration name.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// The configuration name to use for looking up endpoint information in the configuration file.
        /// </param>
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class using the endpoint with the specified configuration name.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// The configuration name to use for looking up endpoint information in the configuration file.
        /// </param>
        /// <param name="remoteAddress">
        /// The remote address of the endpoint.
        /// </param>
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class using the endpoint with the specified configuration name.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// The configuration name to use for looking up endpoint information in the configuration file.
        /// </param>
        /// <param name="remoteAddress">
        /// The remote address of the endpoint.
        /// </param>
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class using the specified binding and address.
        /// </summary>
        /// <param name="binding">
        /// The binding element to use to communicate with the endpoint.
        /// </param>
        /// <param name="remoteAddress">
        /// The remote address of the endpoint.
        /// </param>
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Unless Open was called first, the first call through base.Channel opens the client
        /// automatically, so any operation here may be the one that raises configuration or
        /// connection errors; those surface as exceptions from the call, never as a returned
        /// string.
        /// </summary>
        public string DespliegaFabricantes() {
            return base.Channel.DespliegaFabricantes();
        }
        
        public string DespliegaTiposCertificados() {
            return base.Channel.DespliegaTiposCertificados();
        }
        
        public string DespliegaEsquemasCertificados() {
            return base.Channel.DespliegaEsquemasCertificados();
        }
        
        public string DespliegaProductos() {
            return base.Channel.DespliegaProductos();
        }
        
        /// <summary>
        /// Id is sent as the raw string given; null or an empty string goes to the service as such,
        /// since nothing here checks it.
        /// </summary>
        public string DespliegaTiposSalida(string Id) {
            return base.Channel.DespliegaTiposSalida(Id);
        }
        
        public string DespliegaSolicitudes(string Certificado) {
            return base.Channel.DespliegaSolicitudes(Certificado);
        }
        
        /// <summary>
        /// The eight strings are handed to the channel in the same order as this parameter list, so
        /// swapping two IDs at a call site still compiles but sends the wrong values; Opcion and
        /// Fisico are strings too and get no conversion.
        /// </summary>
        public string DespliegaCertificados(string Opcion, string IDFabricante, string IDTipo, string IDEsquema, string IDProducto, string Fisico, string IDPerfil, string IDUsuario) {
            return base.Channel.DespliegaCertificados(Opcion, IDFabricante, IDTipo, IDEsquema, IDProducto, Fisico, IDPerfil, IDUsuario);
        }
        
        public string DespliegaCertificadosPorUsuario(string IDMayorista) {
            return base.Channel.DespliegaCertificadosPorUsuario(IDMayorista);
        }
        
        public string DespliegaSolicitudSeriesCertificado(string IDSolicitud) {
            return base.Channel.DespliegaSolicitudSeriesCertificado(IDSolicitud);
        }
        
        public string DespliegaDatosSolicitud(string IDSolicitud) {
            return base.Channel.DespliegaDatosSolicitud(IDSolicitud);
        }
        
        public string RecibirLoteCertificadosPorUsuario(string UsuarioRec, string IDPerfil, string IDLote) {
            return base.Channel.RecibirLoteCertificadosPorUsuario(UsuarioRec, IDPerfil, IDLote);
        }
        
        /// <summary>
        /// This is the only operation here whose result is a bool, taken straight from the channel;
        /// a failed call throws rather than yielding false, so false always comes from the service
        /// itself.
        /// </summary>
        public bool ValidarCertificadoLote(string Usuario, string UsuarioRec, string IDPerfil, string IDLote, string Certificado) {
            return base.Channel.ValidarCertificadoLote(Usuario, UsuarioRec, IDPerfil, IDLote, Certificado);
        }
        
        /// <summary>
        /// Methods with a json parameter send that one string exactly as passed; the proxy neither
        /// serializes nor validates it, so a malformed or empty string reaches the service
        /// unchanged and any error comes back from there.
        /// </summary>
        public string ValidarSalidaCertificado(string json) {
            return base.Channel.ValidarSalidaCertificado(json);
        }
        
        public string DespliegaDatosCertificadoSalida(string Certificado) {
            return base.Channel.DespliegaDatosCertificadoSalida(Certificado);
        }
        
        public string DespliegaProductosCorte(string json) {
            return base.Channel.DespliegaProductosCorte(json);
        }
        
        public string DespliegaConsultaProductosCorte(string json) {
            return base.Channel.DespliegaConsultaProductosCorte(json);
        }
        
        public string DespliegaConsultaCortes(string json) {
            return base.Channel.DespliegaConsultaCortes(json);
        }
        
        public string PedidosCertificados(string json) {
            return base.Channel.PedidosCertificados(json);
        }
        
        public string CertificadosVendidosPorProducto(string json) {
            return base.Channel.CertificadosVendidosPorProducto(json);
        }
        
        public string CertificadosProductosRecientes(string json) {
            return base.Channel.CertificadosProductosRecientes(json);
        }
        
        public string AplicarCorteCertificadosProducto(string json) {
            return base.Channel.AplicarCorteCertificadosProducto(json);
        }
        
        /// <summary>
        /// iNumCertificados is sent with no range check, so 0 or -3 reaches the service exactly as
        /// given, and 100 is sent as a single value of 100 in one request, not split into smaller
        /// batches.
        /// </summary>
        public string GeneraCertificados(int iNumCertificados, string IDFabricante, string IDUsuario, string IDTipo, string IDEsquema, string IDProducto, string Estatus, string Version) {
            return base.Channel.GeneraCertificados(iNumCertificados, IDFabricante, IDUsuario, IDTipo, IDEsquema, IDProducto, Estatus, Version);
        }
        
        public string AsignarCertificados(string json) {
            return base.Channel.AsignarCertificados(json);
        }
        
        public string CancelarCertificado(string Usuario, string UsuarioMayorista, string Certificado) {
            return base.Channel.CancelarCertificado(Usuario, UsuarioMayorista, Certificado);
        }
        
        /// <summary>
        /// Cantidad travels beside the json string in the same request and is not read from or
        /// checked against it here; Ventas(s, 2) sends s and 2 together in one call.
        /// </summary>
        public string Ventas(string json, int Cantidad) {
            return base.Channel.Ventas(json, Cantidad);
        }
        
        public string CantidadCertificados(string Usuario) {
            return base.Channel.CantidadCertificados(Usuario);
        }
        
        /// <summary>
        /// Usuario, Certificado and Folio are separate strings; none is trimmed or checked, so
        /// stray whitespace is part of the value the service receives.
        /// </summary>
        public string CancelarVenta(string Usuario, string Certificado, string Folio) {
            return base.Channel.CancelarVenta(Usuario, Certificado, Folio);
        }
        
        public string DespliegaCertificadosTrazabilidadPorUsuario(string Certificado, string IDMayorista) {
            return base.Channel.DespliegaCertificadosTrazabilidadPorUsuario(Certificado, IDMayorista);
        }
        
        public string DespliegaLicenciasReactivaciones(string Certificado, string IDUsuario) {
            return base.Channel.DespliegaLicenciasReactivaciones(Certificado, IDUsuario);
        }
        
        public string FoliosCertificados(string Usuario) {
            return base.Channel.FoliosCertificados(Usuario);
        }
        
        public string ValidarReferencia(string json) {
            return base.Channel.ValidarReferencia(json);
        }
        
        public string ValidaLicencia(string json) {
            return base.Channel.ValidaLicencia(json);
        }
        
        public string ActualizarIDEmpresa(string json) {
            return base.Channel.ActualizarIDEmpresa(json);
        }
        
        public string ReactivarCertificadoLicencia(string json) {
            return base.Channel.ReactivarCertificadoLicencia(json);
        }
        
        public string BuscarCertificados(string json) {
            return base.Channel.BuscarCertificados(json);
        }
        
        public string BuscarCertificadosParaDescargaEnvioCorreo(string json) {
            return base.Channel.BuscarCertificadosParaDescargaEnvioCorreo(json);
        }
        
        public string BuscarCertificadosCanje(string json) {
            return base.Channel.BuscarCertificadosCanje(json);
        }
        
        public string AgregarCanjeTrazabilidad(string json) {
            return base.Channel.AgregarCanjeTrazabilidad(json);
        }
        
        public string SendAjax(string json) {
            return base.Channel.SendAjax(json);
        }
        
        /// <summary>
        /// Operations with no arguments still make a full round trip on every call, because the
        /// proxy keeps no results between calls; calling this twice asks the service twice.
        /// </summary>
        public string DespliegaTiposModulos() {
            return base.Channel.DespliegaTiposModulos();
        }
        
        public string DespliegaModulosCertificado(string json) {
            return base.Channel.DespliegaModulosCertificado(json);
        }
        
        public string GeneraActivacionModulo(string json) {
            return base.Channel.GeneraActivacionModulo(json);
        }
        
        public string ActualizaEstatusModuloSerialCertificado(string json) {
            return base.Channel.ActualizaEstatusModuloSerialCertificado(json);
        }
        
        public string EliminaSerialModulo(string json) {
            return base.Channel.EliminaSerialModulo(json);
        }
        
        /// <summary>
        /// ValidaSerial and the two almacen variants after it are distinct contract operations, and
        /// each call reaches the service on its own; calling one here never triggers the others.
        /// </summary>
        public string ValidaSerial(string json) {
            return base.Channel.ValidaSerial(json);
        }
        
        public string ValidaSerialRecepcionEnAlmacen(string json) {
            return base.Channel.ValidaSerialRecepcionEnAlmacen(json);
        }
        
        public string ValidaSerialEstatusRecepcionEnAlmacen(string json) {
            return base.Channel.ValidaSerialEstatusRecepcionEnAlmacen(json);
        }
        
        public string AplicaEsquemaActivaCertificado(string json) {
            return base.Channel.AplicaEsquemaActivaCertificado(json);
        }
        
        public string DespliegaTrazabilidadCertificadosEsquema(string json) {
            return base.Channel.DespliegaTrazabilidadCertificadosEsquema(json);
        }
        
        public string CambiaEsquemaCertificados(string json) {
            return base.Channel.CambiaEsquemaCertificados(json);
        }
        
        /// <summary>
        /// Each invocation makes exactly one service call; if it throws, the proxy does not record
        /// whether the request reached the service, so retrying this or TransferirTickets can send
        /// the same request twice.
        /// </summary>
        public string DescontarSaldoTickets(string json) {
            return base.Channel.DescontarSaldoTickets(json);
        }
        
        public string ConsultarEsquema(string json) {
            return base.Channel.ConsultarEsquema(json);
        }
        
        public string TransferirTickets(string json) {
            return base.Channel.TransferirTickets(json);
        }
        
        /// <summary>
        /// Like every method here, this blocks the calling thread until the service replies or the
        /// binding's send timeout elapses, since the client offers only synchronous forms of its
        /// operations.
        /// </summary>
        public string CancelarEsquema(string json) {
            return base.Channel.CancelarEsquema(json);
        }
    }
}
