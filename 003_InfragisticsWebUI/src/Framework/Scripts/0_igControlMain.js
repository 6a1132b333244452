// The client object of a framework control: a behavior of the control's element. Its client
// state goes back to the server in the hidden field that follows the element.
Type.registerNamespace('Infragistics.Web.UI');

Infragistics.Web.UI.ControlMain = function (element) {
	Infragistics.Web.UI.ControlMain.initializeBase(this, [element]);
};

Infragistics.Web.UI.ControlMain.prototype = {
	get_clientStateField: function () {
		return $get(this.get_element().id + '_clientState');
	}
};

Infragistics.Web.UI.ControlMain.registerClass('Infragistics.Web.UI.ControlMain', Sys.UI.Behavior);
