// The stand-in from stubs/ plays the control; this example does the COM runtime's part and makes
// the event provider that __TrialDialog_Event names, with the dialog as its connection point container.
namespace TrialwareDialog.Example {
	using System.Runtime.InteropServices;
	
	
	public class Program {
		
		public static void Main(string[] args) {
			bool tmpCancel = ((args.Length > 0) 
						&& (args[0] == "--cancel"));
			TrialDialog tmpDialog = new TrialDialogStandIn();
			ComEventInterfaceAttribute tmpAttribute = ((ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(__TrialDialog_Event), typeof(ComEventInterfaceAttribute))));
			__TrialDialog_Event tmpEvents = ((__TrialDialog_Event)(System.Activator.CreateInstance(tmpAttribute.EventProvider, tmpDialog)));
			tmpEvents.BuyProduct += delegate(ref bool rblnCancel) {
				System.Console.WriteLine("The program's BuyProduct handler ran.");
				if (tmpCancel) {
					rblnCancel = true;
				}
			};
			tmpDialog.About();
			tmpDialog.Show();
			((System.IDisposable)(tmpEvents)).Dispose();
		}
	}
}
