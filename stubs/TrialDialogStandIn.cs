// Stand-in for the trial dialog control, a Windows COM server that cannot be had here. It plays the
// dialog and its connection point for __TrialDialog; Show plays one press of the Buy button and no
// purchase is ever made.
namespace TrialwareDialog {
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	
	
	public class TrialDialogStandIn : TrialDialog, IConnectionPointContainer, IConnectionPoint {
		
		private System.Collections.Generic.SortedDictionary<int, __TrialDialog> m_Sinks = new System.Collections.Generic.SortedDictionary<int, __TrialDialog>();
		
		private int m_dwLastCookie = 0;
		
		public void About() {
			System.Console.WriteLine("TrialDialogStandIn: the stand-in for the trial dialog control");
		}
		
		public void Show() {
			System.Console.WriteLine("The trial dialog is shown; Buy is pressed.");
			bool tmpCancel = false;
			foreach (__TrialDialog tmpSink in this.m_Sinks.Values) {
				tmpSink.BuyProduct(ref tmpCancel);
			}
			if (tmpCancel) {
				System.Console.WriteLine("The purchase was cancelled.");
			}
			else {
				System.Console.WriteLine("The purchase is refused as unpaid.");
			}
		}
		
		public void FindConnectionPoint(ref System.Guid riid, out IConnectionPoint ppCP) {
			if ((riid != typeof(__TrialDialog).GUID)) {
				throw new COMException("CONNECT_E_NOCONNECTION", unchecked(((int)(0x80040200))));
			}
			ppCP = this;
		}
		
		public void Advise(object pUnkSink, out int pdwCookie) {
			this.m_dwLastCookie = (this.m_dwLastCookie + 1);
			pdwCookie = this.m_dwLastCookie;
			// A sink lacking __TrialDialog throws InvalidCastException here, where COM's Advise
			// returns CONNECT_E_CANNOTCONNECT.
			this.m_Sinks.Add(pdwCookie, ((__TrialDialog)(pUnkSink)));
		}
		
		public void Unadvise(int dwCookie) {
			// An unknown cookie is ignored silently here, whereas COM's IConnectionPoint contract
			// has Unadvise report CONNECT_E_NOCONNECTION.
			this.m_Sinks.Remove(dwCookie);
		}
		
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
			throw new System.NotImplementedException();
		}
		
		public void GetConnectionInterface(out System.Guid pIID) {
			throw new System.NotImplementedException();
		}
		
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
			throw new System.NotImplementedException();
		}
		
		public void EnumConnections(out IEnumConnections ppEnum) {
			throw new System.NotImplementedException();
		}
	}
}
