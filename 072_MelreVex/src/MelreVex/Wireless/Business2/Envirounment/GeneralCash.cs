/*
 * The private constructor prevents instances, and the one static method, GetAll, returns null on
 * every call.
 */
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2.Envirounment;


namespace MelreVex.Wireless.Business2.Envirounment
{
    public class GeneralCash
    {
        private GeneralCash() { }


        public static Carrier GetAll()
        {
           return  null;  
        }
    }
}
