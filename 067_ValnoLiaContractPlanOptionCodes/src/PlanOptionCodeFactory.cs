/*
 * Gives callers a way to build an empty code list document for a plan option, since that
 * document's constructor is internal.
 */
namespace ValnoLia.Contract.PlanOptionCodes {
	public static class PlanOptionCodeFactory {
		public static PlanOptionCodeListDocument CreatePlanOptionCodeListDocument(int planoptionid) {
			return new PlanOptionCodeListDocument {
				PlanOptionId = planoptionid
			};
		}
	}
}
