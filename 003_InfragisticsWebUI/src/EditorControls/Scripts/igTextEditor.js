// The client objects of the text editor family: framework controls over each editor's element,
// one type for each type name the editors' run bot gives. The posted values travel in the
// editors' client state fields.
Type.registerNamespace('Infragistics.Web.UI');

(function () {
	var names = ['WebTextEditor', 'WebMaskEditor', 'WebDateTimeEditor', 'WebDatePicker', 'WebNumericEditor', 'WebCurrencyEditor', 'WebPercentEditor'];
	for (var i = 0; i < names.length; i++) {
		var type = Infragistics.Web.UI[names[i]] = function (element) {
			arguments.callee.initializeBase(this, [element]);
		};
		type.registerClass('Infragistics.Web.UI.' + names[i], Infragistics.Web.UI.ControlMain);
	}
})();
