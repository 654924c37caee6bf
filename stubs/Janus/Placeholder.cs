namespace Janus.Windows.UI { }
