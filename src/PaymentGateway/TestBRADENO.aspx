<%@ Page Language="C#" Src="TestBRADENO.aspx.cs" Inherits="PaymentGateway_TestBRADENO" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>BRADENO test payment page</title></head>
<body>
<form id="form1" runat="server">
<label>BROKERCODE <input type="text" id="BROKERCODE" runat="server" /></label><br />
<label>BROKER_REFNO <input type="text" id="BROKER_REFNO" runat="server" /></label><br />
<label>BANK_REFNO <input type="text" id="BANK_REFNO" runat="server" /></label><br />
<label>ACCTNO <input type="text" id="ACCTNO" runat="server" /></label><br />
<label>TXNAMT <input type="text" id="TXNAMT" runat="server" /></label><br />
<label>DATE <input type="text" id="DATE" runat="server" /></label><br />
<label>STATUS <input type="text" id="STATUS" runat="server" /></label><br />
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
