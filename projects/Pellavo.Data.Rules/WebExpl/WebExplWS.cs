using Pellavo.Data.Rules.WebExpl;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using global::System.Runtime.CompilerServices;
using global::System.Xml.Serialization;

namespace Pellavo.Data.Rules.WebExpl
{
	[DebuggerStepThrough]
	[GeneratedCode("System.Web.Services", "2.0.50727.5483")]
	[WebServiceBinding(Name="WebExplWSSoap", Namespace="http://dbservice.example/webservices/")]
	public class WebExplWS : SoapHttpClientProtocol
	{
		private SendOrPostCallback beginLoadDataOperationCompleted;

		private SendOrPostCallback loadDataAllOperationCompleted;

		private SendOrPostCallback loadDataNamedOperationCompleted;

		private SendOrPostCallback endLoadDataOperationCompleted;

		private SendOrPostCallback loadMediaOperationCompleted;

		private SendOrPostCallback getImageListOperationCompleted;

		private SendOrPostCallback loadImageOperationCompleted;

		private SendOrPostCallback endLoadImagesOperationCompleted;

		private SendOrPostCallback queryInfoOperationCompleted;

		private bool useDefaultCredentialsSetExplicitly;

		public new string Url
		{
			get
			{
				return base.Url;
			}
			set
			{
				if (IsLocalFileSystemWebService(base.Url) && !useDefaultCredentialsSetExplicitly && !IsLocalFileSystemWebService(value))
				{
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}

		public new bool UseDefaultCredentials
		{
			get
			{
				return base.UseDefaultCredentials;
			}
			set
			{
				base.UseDefaultCredentials = value;
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		public event BeginLoadDataCompletedEventHandler BeginLoadDataCompleted;

		public event LoadDataAllCompletedEventHandler LoadDataAllCompleted;

		public event LoadDataNamedCompletedEventHandler LoadDataNamedCompleted;

		public event EndLoadDataCompletedEventHandler EndLoadDataCompleted;

		public event LoadMediaCompletedEventHandler LoadMediaCompleted;

		public event GetImageListCompletedEventHandler GetImageListCompleted;

		public event LoadImageCompletedEventHandler LoadImageCompleted;

		public event EndLoadImagesCompletedEventHandler EndLoadImagesCompleted;

		public event QueryInfoCompletedEventHandler QueryInfoCompleted;

		public WebExplWS()
		{
			Url = "http://www.coremadb.com/webservices/webexplws.asmx";
			if (IsLocalFileSystemWebService(Url))
			{
				UseDefaultCredentials = true;
				useDefaultCredentialsSetExplicitly = false;
			}
			else
			{
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/BeginLoadData", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public void BeginLoadData(string collguid, string pwd)
		{
			Invoke("BeginLoadData", new object[2]
			{
				collguid,
				pwd
			});
		}

		public void BeginLoadDataAsync(string collguid, string pwd)
		{
			BeginLoadDataAsync(collguid, pwd, null);
		}

		public void BeginLoadDataAsync(string collguid, string pwd, object userState)
		{
			if (beginLoadDataOperationCompleted == null)
			{
				beginLoadDataOperationCompleted = OnBeginLoadDataOperationCompleted;
			}
			InvokeAsync("BeginLoadData", new object[2]
			{
				collguid,
				pwd
			}, beginLoadDataOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/LoadDataAll", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public int LoadDataAll(string collguid, [XmlElement(DataType="base64Binary")] byte[] dataset)
		{
			return (int)Invoke("LoadDataAll", new object[2]
			{
				collguid,
				dataset
			})[0];
		}

		public void LoadDataAllAsync(string collguid, byte[] dataset)
		{
			LoadDataAllAsync(collguid, dataset, null);
		}

		public void LoadDataAllAsync(string collguid, byte[] dataset, object userState)
		{
			if (loadDataAllOperationCompleted == null)
			{
				loadDataAllOperationCompleted = OnLoadDataAllOperationCompleted;
			}
			InvokeAsync("LoadDataAll", new object[2]
			{
				collguid,
				dataset
			}, loadDataAllOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/LoadDataNamed", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public int LoadDataNamed(string collguid, string tablename, [XmlElement(DataType="base64Binary")] byte[] dataset, object keyfrom, object keyto)
		{
			return (int)Invoke("LoadDataNamed", new object[5]
			{
				collguid,
				tablename,
				dataset,
				keyfrom,
				keyto
			})[0];
		}

		public void LoadDataNamedAsync(string collguid, string tablename, byte[] dataset, object keyfrom, object keyto)
		{
			LoadDataNamedAsync(collguid, tablename, dataset, keyfrom, keyto, null);
		}

		public void LoadDataNamedAsync(string collguid, string tablename, byte[] dataset, object keyfrom, object keyto, object userState)
		{
			if (loadDataNamedOperationCompleted == null)
			{
				loadDataNamedOperationCompleted = delegate(object e1)
				{
					if (this.LoadDataNamedCompleted != null)
					{
						InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)e1;
						this.LoadDataNamedCompleted(this, new LoadDataNamedCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
					}
				};
			}
			InvokeAsync("LoadDataNamed", new object[5]
			{
				collguid,
				tablename,
				dataset,
				keyfrom,
				keyto
			}, loadDataNamedOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/EndLoadData", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public void EndLoadData(string collguid)
		{
			Invoke("EndLoadData", new object[1]
			{
				collguid
			});
		}

		public void EndLoadDataAsync(string collguid)
		{
			EndLoadDataAsync(collguid, null);
		}

		public void EndLoadDataAsync(string collguid, object userState)
		{
			if (endLoadDataOperationCompleted == null)
			{
				endLoadDataOperationCompleted = OnEndLoadDataOperationCompleted;
			}
			InvokeAsync("EndLoadData", new object[1]
			{
				collguid
			}, endLoadDataOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/LoadMedia", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public void LoadMedia(string collguid, string filename, [XmlElement(DataType="base64Binary")] byte[] content)
		{
			Invoke("LoadMedia", new object[3]
			{
				collguid,
				filename,
				content
			});
		}

		public void LoadMediaAsync(string collguid, string filename, byte[] content)
		{
			LoadMediaAsync(collguid, filename, content, null);
		}

		public void LoadMediaAsync(string collguid, string filename, byte[] content, object userState)
		{
			if (loadMediaOperationCompleted == null)
			{
				loadMediaOperationCompleted = OnLoadMediaOperationCompleted;
			}
			InvokeAsync("LoadMedia", new object[3]
			{
				collguid,
				filename,
				content
			}, loadMediaOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/GetImageList", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string[] GetImageList()
		{
			return (string[])Invoke("GetImageList", new object[0])[0];
		}

		public void GetImageListAsync()
		{
			GetImageListAsync(null);
		}

		public void GetImageListAsync(object userState)
		{
			if (getImageListOperationCompleted == null)
			{
				getImageListOperationCompleted = delegate(object e1)
				{
					if (this.GetImageListCompleted != null)
					{
						InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)e1;
						this.GetImageListCompleted(this, new GetImageListCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
					}
				};
			}
			InvokeAsync("GetImageList", new object[0], getImageListOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/LoadImage", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public void LoadImage(string collguid, string imageid, string imagetype, [XmlElement(DataType="base64Binary")] byte[] image)
		{
			Invoke("LoadImage", new object[4]
			{
				collguid,
				imageid,
				imagetype,
				image
			});
		}

		public void LoadImageAsync(string collguid, string imageid, string imagetype, byte[] image)
		{
			LoadImageAsync(collguid, imageid, imagetype, image, null);
		}

		public void LoadImageAsync(string collguid, string imageid, string imagetype, byte[] image, object userState)
		{
			if (loadImageOperationCompleted == null)
			{
				loadImageOperationCompleted = new global::System.Threading.SendOrPostCallback(OnLoadImageOperationCompleted);
			}
			InvokeAsync("LoadImage", new object[4]
			{
				collguid,
				imageid,
				imagetype,
				image
			}, loadImageOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/EndLoadImages", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public void EndLoadImages(string collguid)
		{
			Invoke("EndLoadImages", new object[1]
			{
				collguid
			});
		}

		public void EndLoadImagesAsync(string collguid)
		{
			EndLoadImagesAsync(collguid, null);
		}

		public void EndLoadImagesAsync(string collguid, object userState)
		{
			if (endLoadImagesOperationCompleted == null)
			{
				endLoadImagesOperationCompleted = delegate(object e1)
				{
					if (this.EndLoadImagesCompleted != null)
					{
						InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)e1;
						this.EndLoadImagesCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
					}
				};
			}
			InvokeAsync("EndLoadImages", new object[1]
			{
				collguid
			}, endLoadImagesOperationCompleted, userState);
		}

		[SoapDocumentMethod("http://dbservice.example/webservices/QueryInfo", RequestNamespace="http://dbservice.example/webservices/", ResponseNamespace="http://dbservice.example/webservices/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public string QueryInfo(string collguid, string info)
		{
			return (string)Invoke("QueryInfo", new object[2]
			{
				collguid,
				info
			})[0];
		}

		public void QueryInfoAsync(string collguid, string info)
		{
			QueryInfoAsync(collguid, info, null);
		}

		public void QueryInfoAsync(string collguid, string info, object userState)
		{
			if (queryInfoOperationCompleted == null)
			{
				queryInfoOperationCompleted = OnQueryInfoOperationCompleted;
			}
			InvokeAsync("QueryInfo", new object[2]
			{
				collguid,
				info
			}, queryInfoOperationCompleted, userState);
		}

		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}

		private bool IsLocalFileSystemWebService(string url)
		{
			if (url == null || url == global::System.String.Empty)
			{
				return false;
			}
			System.Uri uri = new System.Uri(url);
			if (uri.Port >= 1024 && global::System.String.Compare(uri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0)
			{
				return true;
			}
			return false;
		}

		private void OnBeginLoadDataOperationCompleted(object arg)
		{
			if (this.BeginLoadDataCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.BeginLoadDataCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		private void OnLoadDataAllOperationCompleted(object arg)
		{
			if (this.LoadDataAllCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.LoadDataAllCompleted(this, new LoadDataAllCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		private void OnEndLoadDataOperationCompleted(object arg)
		{
			if (this.EndLoadDataCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.EndLoadDataCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		private void OnLoadMediaOperationCompleted(object arg)
		{
			if (this.LoadMediaCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.LoadMediaCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		private void OnLoadImageOperationCompleted(object arg)
		{
			if (this.LoadImageCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.LoadImageCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		private void OnQueryInfoOperationCompleted(object arg)
		{
			if (this.QueryInfoCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				this.QueryInfoCompleted(this, new QueryInfoCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}
	}
}
