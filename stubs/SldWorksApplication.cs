// Plain stand-in for the CAD host's application object, which is not rebuilt here: what the host
// hands to an add-in when it connects it. It answers as ISldWorks and as every host interface the
// add-in casts it to (its internal interfaces among them), keeps the callback object the add-in
// registers and hands each callback object posted with PostMessageToApplicationx64 back to it: on
// the main thread's synchronization context where one is given, else at once. It names the host's
// language; every other call gets an empty answer. With a log, it writes each call it is asked.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using SolidWorks.Interop.swpublished;

namespace SolidWorks.Interop.sldworks
{
    public class SldWorksApplication : RealProxy, IRemotingTypeInfo
    {
        private ISwAddinPostMessageCallback m_callbacks;

        public SldWorksApplication() : base(typeof(ISldWorks)) { }

        /// <summary>The object handed to the add-in.</summary>
        public ISldWorks Application => (ISldWorks)GetTransparentProxy();

        public string Language { get; set; } = "english";

        public SynchronizationContext MainThread { get; set; }

        public TextWriter Log { get; set; }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInterface;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Log?.WriteLine("host: " + call.MethodName + "(" + string.Join(", ", call.Args) + ")");
            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            object result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            if (call.MethodName == "SetAddinCallbackInfo2")
                m_callbacks = (ISwAddinPostMessageCallback)call.Args[1];
            else if (call.MethodName == "PostMessageToApplicationx64")
            {
                long data = (long)call.Args[1];
                if (MainThread != null)
                    MainThread.Post(_ => m_callbacks.OnPostMessage(data), null);
                else
                    m_callbacks.OnPostMessage(data);
            }
            else if (call.MethodName == "GetCurrentLanguage")
                result = Language;
            return new ReturnMessage(result, null, 0, null, call);
        }
    }
}
