// The shared animation script that the editors and grid behaviors reference: drop-downs open and
// close at once, without animation.
Type.registerNamespace('Infragistics.Web.UI');
