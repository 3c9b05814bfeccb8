// Part of the WAS server stand-in (stubs/WasServer): IBusiniessEntityService. GetItems and Save
// answer each named query of the message with its [EntityQuery] handler, or one marked with the
// query's entity type where the name is a key of the caller's (an unknown name is refused) and gather the handlers' answers in one message; GetUsedLanguages lists the languages
// of ww_Languages (Database/02_shell.sql) as JSON rows Id, Name.
using System;
using System.Collections;
using System.Data;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Newtonsoft.Json;
using WasServer.Sql;

namespace WasServer.Services
{
    public class BusiniessEntityService : IBusiniessEntityService
    {
        public ServiceMessage GetItems(ServiceMessage inputQuery) => Dispatch(inputQuery);

        public ServiceMessage Save(ServiceMessage inputQuery) => Dispatch(inputQuery);

        public string GetUsedLanguages()
        {
            return JsonConvert.SerializeObject(Database.Fill("SELECT Id, Name FROM ww_Languages ORDER BY Id", CommandType.Text).Tables[0]);
        }

        static ServiceMessage Dispatch(ServiceMessage input)
        {
            var result = new ServiceMessage();
            var names = new ArrayList();
            for (var e = input.GetEnumerator(); e.MoveNext();)
                names.Add((string)e.Key);
            foreach (string name in names)
            {
                var handler = HandlerTable.EntityQuery(name) ?? HandlerTable.EntityQuery(input.GetValue(name)?.GetType().Name);
                if (handler == null)
                    throw new NotSupportedException("No entity query \"" + name + "\" on this server.");
                var answer = (ServiceMessage)HandlerTable.Call(handler, input);
                if (answer == null) continue;
                for (var e = answer.GetEnumerator(); e.MoveNext();)
                    result.AddQuery((string)e.Key, e.Value);
            }
            return result;
        }
    }
}
