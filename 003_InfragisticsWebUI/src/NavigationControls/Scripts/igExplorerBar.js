// The client object of an explorer bar: a framework control over the bar's element. Its inner
// tree posts the node clicks back.
Type.registerNamespace('Infragistics.Web.UI');

Infragistics.Web.UI.WebExplorerBar = function (element) {
	Infragistics.Web.UI.WebExplorerBar.initializeBase(this, [element]);
};

Infragistics.Web.UI.WebExplorerBar.registerClass('Infragistics.Web.UI.WebExplorerBar', Infragistics.Web.UI.ControlMain);
