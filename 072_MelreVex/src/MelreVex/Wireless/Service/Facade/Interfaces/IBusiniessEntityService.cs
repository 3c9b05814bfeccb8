using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract reading and saving business entities through service messages.
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType("EntityTypes", typeof(BusiniessEntityKnownTypes))]
    public interface IBusiniessEntityService
    {
        /// <summary>
        /// Answers each named query of the message with the items that match it.
        /// </summary>
        [OperationContract()]
        ServiceMessage GetItems(ServiceMessage inputQuery);

        /// <summary>
        /// Saves the objects the message carries and answers with the outcome.
        /// </summary>
        [OperationContract()]
        ServiceMessage Save(ServiceMessage inputQuery);

        /// <summary>
        /// The languages in use, as the server lists them.
        /// </summary>
        [OperationContract()]
        string GetUsedLanguages();
    }

    /// <summary>
    /// What a service message carries as its values: the library's business entities (the
    /// queries' filters and the answers' items), their properties' enums and the collections of them.
    /// </summary>
    public static class BusiniessEntityKnownTypes
    {
        private static Type[] types;

        public static IEnumerable<Type> EntityTypes(ICustomAttributeProvider provider)
        {
            if (types == null)
            {
                Type[] all;
                try
                {
                    all = typeof(BusinessBase.Entity).Assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    all = e.Types.Where(t => t != null).ToArray();
                }
                var entities = all.Where(IsEntity).ToArray();
                // An entity's values hold its properties' enums (a location's class), its foreign keys and DBNull as they are.
                var enums = entities.SelectMany(t => t.GetProperties()).Select(p => p.PropertyType).Where(t => t.IsEnum).Distinct();
                types = entities.Concat(enums).Concat(new[] { typeof(BusinessBase.FLCollection), typeof(BusinessBase.ForeignKey), typeof(DBNull) }).ToArray();
            }
            return types;
        }

        /// <summary>
        /// What the named data access commands take and give (IDac): their parameters' tables and
        /// arrays, the register's product descriptions and lookups, its coupon queries, data sets, the bill payment
        /// site's settings, and the entities.
        /// </summary>
        public static IEnumerable<Type> DacTypes(ICustomAttributeProvider provider)
        {
            return EntityTypes(provider).Concat(new[]
            {
                typeof(System.Collections.Hashtable), typeof(System.Collections.ArrayList), typeof(int[]), typeof(string[]), typeof(System.Data.DataSet),
                typeof(MelreVex.Wireless.Business.Sales.ProductDescription), typeof(MelreVex.Wireless.Business.Sales.ProductDescription[]),
                typeof(MelreVex.Wireless.Business.Sales.CashRegisterProductLookUp), typeof(Dictionary<Guid, System.Data.DataSet>), typeof(DataSetResponse),
                typeof(Dictionary<Guid, System.Collections.IDictionary>), typeof(MelreVex.Wireless.Client.BillPayment.BillPaymentSiteInfo),
                typeof(Tuple<int, decimal, decimal>[])
            }).Distinct();
        }

        // A type whose own fields can't load (a control of a missing assembly) is no entity.
        private static bool IsEntity(Type type)
        {
            try
            {
                return typeof(BusinessBase.Entity).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }
    }
}
