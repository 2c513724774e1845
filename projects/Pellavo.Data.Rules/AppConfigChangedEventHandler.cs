/*
 * Defines a void handler signature taking a sender and plain EventArgs.
 */
using System;

namespace Pellavo.Data.Rules
{
    public delegate void AppConfigChangedEventHandler(object sender, EventArgs e);
}
