<%@ Page language="c#" Codebehind="WebForm2.aspx.cs" AutoEventWireup="false" Inherits="fotogor.WebForm2" %>
<html>
	<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>WebForm2</title></head>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Image id="imgFoto" runat="server"></asp:Image><br>
			<asp:Button id="btnGeri" runat="server" Text="Geri"></asp:Button>
			<asp:Button id="btnileri" runat="server" Text="İleri"></asp:Button>
		</form>
	</body>
</html>
