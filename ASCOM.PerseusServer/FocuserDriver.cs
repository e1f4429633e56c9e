using System;
using System.Runtime.InteropServices;
using ASCOM.Interface;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// Hands every member on to the real focuser (SharedResources.ProgIdFocuser), which all
    /// clients share and which the server moves by the port offsets.
    /// </summary>
    [ProgId("ASCOM.PerseusServer.Focuser")]
    public class FocuserDriver : MarshalByRefObject, IFocuser
    {
        private readonly string uniqueId = Guid.NewGuid().ToString();

        public bool Connected
        {
            get { return SharedResources.GetConnected(SharedResources.myFocuserHub, uniqueId); }
            set
            {
                if (value)
                {
                    if (SharedResources.RealFocuser == null)
                        SharedResources.RealFocuser = new DriverAccess.Focuser(SharedResources.ProgIdFocuser);
                    SharedResources.FocuserConnected = true;
                    SharedResources.myFocuserHub.AddClient(uniqueId);
                }
                else if (SharedResources.RealFocuser != null)
                {
                    SharedResources.myFocuserHub.RemoveClient(uniqueId);
                    SharedResources.FocuserConnected = false;
                    // Released with its last client, so the next connect takes the ProgId then set.
                    if (!SharedResources.isAClientConnected(SharedResources.myFocuserHub))
                        SharedResources.RealFocuser = null;
                }
            }
        }

        private static DriverAccess.Focuser Real { get { return SharedResources.RealFocuser; } }

        public int Position { get { return Real.Position; } }
        public int MaxStep { get { return Real.MaxStep; } }
        public void Move(int position) { Real.Move(position); }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
