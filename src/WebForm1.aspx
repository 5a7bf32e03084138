<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="fotogor.WebForm1" %>
<html>
	<head><title>WebForm1</title></head>
	<body>
	</body>
</html>
