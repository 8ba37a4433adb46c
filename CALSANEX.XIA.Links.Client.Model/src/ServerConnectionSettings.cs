/*
 * Holds server connection settings serialized under a ServerConnection root: a base Url,
 * credentials as a child element, and message size and timeout values. The two web service URLs
 * are rebuilt from Url on every read. Because the Url getter turns backslashes into forward
 * slashes, both URLs always use forward slashes and follow any change to Url.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model.Resources;


namespace CALSANEX.XIA.Links.Client.Model
{
  [Serializable]
  [System.Xml.Serialization.XmlRoot("ServerConnection")]
  [CALSANEX.Support.GlobalizedClass("CALSANEX.XIA.Links.Client.Model.Resources.ServerConnectionSettings")]
  public class ServerConnectionSettings : GlobalSerializableBase
  {
    #region Private Fields
    private string _Url = string.Empty;
    private SerializableCredentials _Credentials = new SerializableCredentials();
    private int _MaxReceivedMessageSize = 10;
    private int _ReceiveTimeout = 600;
    private int _SendTimeout = 60;
    #endregion


    #region Public Constructor
    public ServerConnectionSettings()
    {
    }
    #endregion


    #region Properties
    #region Url
    [System.Xml.Serialization.XmlAttribute]
    [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
    public string Url
    {
      get
      {
        // Rewrites the stored field itself, so after the first read it holds forward slashes; a
        // null assigned through the setter makes this line throw NullReferenceException.
        _Url = _Url.Replace("\\", "/");

        return _Url;
      }
      set { _Url = value; }
    }
    #endregion

    #region ClientAccessWebServiceUrl
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.ReadOnly(true)]
    public string ClientAccessWebServiceUrl
    {
      get
      {
        string url = null;

        if (string.IsNullOrEmpty(this.Url))
        {
          return string.Empty;
        }

        url = this.Url;
        // TrimEnd drops every trailing slash before the fixed path is added, e.g. Url
        // 'server\app\' reads as 'server/app/' and yields
        // 'server/app/webservice/ClientAccessWebService.asmx'.
        if (url.EndsWith("/")) url = url.TrimEnd(char.Parse("/"));

				return string.Format("{0}/{1}", url, "webservice/ClientAccessWebService.asmx");
			}
		}
		#endregion

		#region AdministrationWebServiceUrl
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.ReadOnly(true)]
		public string AdministrationWebServiceUrl
		{
			get
			{
				string url = null;

				// An empty Url yields empty rather than a bare service path; otherwise the
				// trimming matches ClientAccessWebServiceUrl.
				if (string.IsNullOrEmpty(this.Url))
				{
					return string.Empty;
				}

				url = this.Url;
				if (url.EndsWith("/")) url = url.TrimEnd(char.Parse("/"));

				return string.Format("{0}/{1}", url, "webservice/AdministrationWebService.asmx");
			}
		}
		#endregion

    #region Credentials
    /// <summary>
    /// Without XmlAttribute this is written as a child element; it starts as a new
    /// SerializableCredentials rather than null.
    /// </summary>
    public SerializableCredentials Credentials
    {
      get { return _Credentials; }
      set { _Credentials = value; }
    }
    #endregion

    #region MaxReceivedMessageSize
    [System.Xml.Serialization.XmlAttribute]
    public int MaxReceivedMessageSize
    {
      get { return _MaxReceivedMessageSize; }
			set { _MaxReceivedMessageSize = value; }
		}
    #endregion

		#region ReceiveTimeout
		[System.Xml.Serialization.XmlAttribute]
		public int ReceiveTimeout
		{
			get { return _ReceiveTimeout; }
			set { _ReceiveTimeout = value; }
		}
		#endregion

		#region SendTimeout
		[System.Xml.Serialization.XmlAttribute]
		public int SendTimeout
		{
			get { return _SendTimeout; }
			set { _SendTimeout = value; }
		}
    #endregion
    #endregion
  }
}
