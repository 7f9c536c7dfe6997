// Stand-in for System.Windows.Forms.AxHost, the ActiveX host that Mono does not have.
// Compiled into AxInterop.GalroRia only when not building on Windows, where AxVallerix derives
// from it instead of the real AxHost. Like AxHost, it creates the control when initialization
// ends, then attaches its interfaces and connects the event sink; here the control is the
// stand-in server of VallerixServer.cs.
namespace AxGalroRia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AxHost : Control, ISupportInitialize
    {
        private object ocx;

        public AxHost(string clsid)
        {
        }

        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (this.ocx != null)
            {
                return;
            }
            this.ocx = new VallerixServer();
            this.AttachInterfaces();
            this.CreateSink();
        }

        public object GetOcx()
        {
            return this.ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.ocx != null)
            {
                this.DetachSink();
                this.ocx = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connects an event sink to the stand-in server until Disconnect.
        /// </summary>
        public class ConnectionPointCookie
        {
            private readonly VallerixServer server;
            private readonly GalroRia._DVallerixEvents sink;

            public ConnectionPointCookie(object source, object sink, Type events)
            {
                this.server = (VallerixServer)source;
                this.sink = (GalroRia._DVallerixEvents)sink;
                this.server.sinks.Add(this.sink);
            }

            public void Disconnect()
            {
                this.server.sinks.Remove(this.sink);
            }
        }
    }
}
