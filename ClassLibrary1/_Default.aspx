<%@ Page Language="C#" Inherits="ClassLibrary1._Default" %>
<asp:Label ID="lblSiteQuestion" runat="server" />
<asp:Label ID="lblSiteAnswer" runat="server" />
