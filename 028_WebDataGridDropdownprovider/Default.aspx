<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="src/Default.aspx.cs" Inherits="WebDataGrid_Dropdownprovider.Default" %>
<%@ Register Assembly="WebUI" Namespace="Infragistics.Web.UI.GridControls" TagPrefix="ig" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>WebDataGrid with a drop-down editor provider</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <ig:WebDataGrid ID="WebDataGrid1" runat="server" Width="600px">
            <Behaviors>
                <ig:EditingCore>
                    <Behaviors>
                        <ig:CellEditing>
                            <ColumnSettings>
                                <ig:EditingColumnSetting ColumnKey="NewUser" EditorID="ddp" />
                            </ColumnSettings>
                        </ig:CellEditing>
                    </Behaviors>
                </ig:EditingCore>
            </Behaviors>
            <EditorProviders>
                <ig:DropDownProvider ID="ddp" />
            </EditorProviders>
        </ig:WebDataGrid>
    </form>
</body>
</html>
