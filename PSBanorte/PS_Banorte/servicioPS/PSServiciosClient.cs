namespace PS_Banorte.servicioPS
{
    /// <summary>
    /// Contrato del servicio de licencias: solo la operación que se llama.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "servicioPS.IPSServicios")]
    public interface IPSServicios
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IPSServicios/ValidaApp", ReplyAction = "http://tempuri.org/IPSServicios/ValidaAppResponse")]
        string ValidaApp(string xml);
    }

    public partial class PSServiciosClient : System.ServiceModel.ClientBase<IPSServicios>, IPSServicios
    {
        /// <summary>
        /// The binding and address come from the caller, so this client reads no endpoint settings
        /// from the config file.
        /// </summary>
        public PSServiciosClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public string ValidaApp(string xml)
        {
            // Every call goes through the one channel this client holds. Once that channel faults,
            // the client cannot be reused and a new one is needed.
            return base.Channel.ValidaApp(xml);
        }
    }
}
