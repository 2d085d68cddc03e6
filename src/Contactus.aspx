<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Contactus.aspx.cs" Inherits="Contactus" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Contact Us</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Name: <asp:TextBox ID="txtname" runat="server" /></p>
        <p>E-mail: <asp:TextBox ID="txtemail" runat="server" /></p>
        <p>Phone: <asp:TextBox ID="txtphone" runat="server" /></p>
        <p>Product: <asp:TextBox ID="txtproduct" runat="server" /></p>
        <p>CAS number: <asp:TextBox ID="txtcas" runat="server" /></p>
        <p>Quantity: <asp:TextBox ID="txtqty" runat="server" /></p>
        <p>Query: <asp:TextBox ID="txtquery" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="btnsend" runat="server" Text="Send" OnClick="btnsend_Click" />
        <asp:Button ID="brncancel" runat="server" Text="Cancel" OnClick="brncancel_Click" />
    </form>
</body>
</html>
