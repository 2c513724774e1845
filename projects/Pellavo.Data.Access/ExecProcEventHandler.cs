/*
 * Declares the delegate signature for handlers that take a sender and ExecProcEventArgs.
 */
namespace Pellavo.Data.Access {
    public delegate void ExecProcEventHandler(object sender, ExecProcEventArgs e);
}
