// Stand-in for one of Visual Studio's automation objects (a COM object behind an EnvDTE or
// CommandBars interop interface): it answers only the members it has been given, keeps the handlers
// added to its events and raises them.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    public class CAutomationObject : RealProxy
    {
        Dictionary<string, Func<object[], object>> m_mapAnswers = new Dictionary<string, Func<object[], object>>();
        Dictionary<string, Delegate> m_mapHandlers = new Dictionary<string, Delegate>();

        public CAutomationObject(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Answers calls of the member (its accessor name for a property, "get_Text") from the
        /// arguments; ref and out arguments are set in the array. A void member's answer is dropped.
        /// </summary>
        public CAutomationObject On(string member, Func<object[], object> answer)
        {
            m_mapAnswers[member] = answer;
            return this;
        }

        public object Object { get { return GetTransparentProxy(); } }

        /// <summary>
        /// Calls the handlers of the event; ref arguments come back in the array.
        /// </summary>
        public void Raise(string name, params object[] args)
        {
            Delegate handlers;
            if (m_mapHandlers.TryGetValue(name, out handlers) && handlers != null)
                handlers.DynamicInvoke(args);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            string name = call.MethodName;
            try
            {
                object result = null;
                Delegate handlers;
                if (m_mapAnswers.ContainsKey(name))
                    result = m_mapAnswers[name](args);
                else if (name.StartsWith("add_"))
                {
                    m_mapHandlers.TryGetValue(name.Substring(4), out handlers);
                    m_mapHandlers[name.Substring(4)] = Delegate.Combine(handlers, (Delegate)args[0]);
                }
                else if (name.StartsWith("remove_"))
                {
                    m_mapHandlers.TryGetValue(name.Substring(7), out handlers);
                    m_mapHandlers[name.Substring(7)] = Delegate.Remove(handlers, (Delegate)args[0]);
                }
                else
                    throw new NotImplementedException(GetProxiedType().Name + "." + name);
                if (((System.Reflection.MethodInfo)call.MethodBase).ReturnType == typeof(void))
                    result = null;
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
