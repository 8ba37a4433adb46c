<%@ WebService Language="C#" Class="XIALinksServer.ClientAccessWebService, XIALinksServer" %>
