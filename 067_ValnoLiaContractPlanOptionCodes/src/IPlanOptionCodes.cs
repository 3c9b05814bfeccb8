/*
 * WCF service contract whose Load returns the code list document for a plan option id, and whose
 * Save takes a document and returns one.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.PlanOptionCodes {
	[ServiceContract]
	public interface IPlanOptionCodes {
		[OperationContract]
		PlanOptionCodeListDocument Load(int planoptionid);

		[OperationContract]
		PlanOptionCodeListDocument Save(PlanOptionCodeListDocument document);
	}
}
