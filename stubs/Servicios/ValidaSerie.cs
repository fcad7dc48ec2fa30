// Stand-in for the licence server of 001's offices (validaSerie.IService.ValidaSerial): a licence
// server is not rebuilt, and this one always refuses, with a reply in clsRespuesta's shape.
using System.ServiceModel;
using Newtonsoft.Json;

namespace Servicios
{
	[ServiceContract(Name = "IService", Namespace = "http://tempuri.org/")]
	public interface IServiceValidaSerie
	{
		[OperationContract(Action = "http://tempuri.org/IService/ValidaSerial", ReplyAction = "http://tempuri.org/IService/ValidaSerialResponse")]
		string ValidaSerial(string json);
	}

	public class ServicioValidaSerie : IServiceValidaSerie
	{
		public string ValidaSerial(string json) => JsonConvert.SerializeObject(new
		{
			Codigo = "0", Mensaje = "", IdEstatus = "0",
			DescripcionEstatus = "La serie y el serial de activación no están autorizados para este consultorio."
		});
	}
}
