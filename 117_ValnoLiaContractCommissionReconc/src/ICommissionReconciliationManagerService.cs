/*
 * Declares a WCF service contract for two groups of operations. The first maintains import
 * templates: create, read, save, delete, list, set the default, and fetch carrier commissions and
 * payment states. The second drives reconciliation: run, fetch, match or unmatch lines, post,
 * cancel and read the log.
 */
using System;

using System.ServiceModel;


namespace ValnoLia.Contract.CommissionReconciliationManager
{
	/// <summary>
	/// Serializable pair of modes whose numeric values 0 and 1 are what Template's int ActionMode
	/// and ProductTypeMode properties read and write.
	/// </summary>
	[Serializable()]
	public enum MultipleMode
	{
		Single = 0,
		Multiple = 1
	}

	[ServiceContract]
	public interface ICommissionReconciliationManagerService
	{
		// Template.
		[OperationContract]
		Template GetNewTemplate();
		[OperationContract]
		Template ReadTemplate (int id);
		[OperationContract]
		FieldMapValueCommissionCollection GetCommissionsForCarrier (int carrierid);
		[OperationContract]
		int SaveTemplate (Template template);
		[OperationContract]
		void DeleteTemplate( int id);
		[OperationContract]
		TemplateList GetTemplateList();
		[OperationContract]
		ItemsCollection GetPaymentStates();

		// Reconciliation.
		[OperationContract]
		ReconciliationResponse GetReconcileResponse2(); 
		[OperationContract]
		void CancelReconcile(int userid);
		[OperationContract]
		void RunReconciliation (ReconciliationRequest request);
		[OperationContract]
		Reconciliation GetReconcile();
		[OperationContract]
		void PostReconcile (int processid, DateTime paymentdate, int userid);
		/// <summary>
		/// Both line operations name one carrier commission and one dealer commission within a
		/// process id, and both hand back a Reconciliation.
		/// </summary>
		[OperationContract]
		Reconciliation UnmatchLine (int processid, int carriercommissionid, int dealercommissionid);
		[OperationContract]
		Reconciliation MatchLines (int processid, int carriercommissionid, int dealercommissionid);

		[OperationContract]
		ReconciliationResponseCollection GetReconciliationLog();

		[OperationContract]
		void SetIsDefaultTemplate(int templateId);
	}
}
