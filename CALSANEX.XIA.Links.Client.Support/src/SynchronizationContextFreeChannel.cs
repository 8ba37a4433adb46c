using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace CALSANEX.XIA.Links.Client.Support {
    /// <summary>
    /// Wraps a web-service channel so that each call runs with no SynchronizationContext on the calling
    /// thread. The client calls the services from its UI thread, and Mono's WCF client posts its own
    /// completions to that thread's context while the thread waits for them, so a call made there could
    /// hang until it timed out.
    /// </summary>
    internal class SynchronizationContextFreeChannel<TChannel> : RealProxy, IRemotingTypeInfo {
        private readonly TChannel channel;

        private SynchronizationContextFreeChannel(TChannel channel) : base(typeof(TChannel)) {
            this.channel = channel;
        }

        public static TChannel Wrap(TChannel channel) {
            return (TChannel)new SynchronizationContextFreeChannel<TChannel>(channel).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message) {
            IMethodCallMessage call = (IMethodCallMessage)message;
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try {
                return new ReturnMessage(call.MethodBase.Invoke(this.channel, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e) {
                return new ReturnMessage(e.InnerException, call);
            }
            finally {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>The wrapper stands for every interface of the channel, as ClientBase casts it to IClientChannel.</summary>
        public bool CanCastTo(Type fromType, object o) {
            return fromType.IsInstanceOfType(this.channel);
        }

        public string TypeName { get; set; }
    }
}
