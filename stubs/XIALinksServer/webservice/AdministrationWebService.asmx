<%@ WebService Language="C#" Class="XIALinksServer.AdministrationWebService, XIALinksServer" %>
