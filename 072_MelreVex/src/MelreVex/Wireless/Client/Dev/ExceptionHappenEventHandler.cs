/*
 * Declares a delegate for handlers told of an exception; the RunAction involved arrives as the
 * sender and the exception comes alongside it.
 */
using System;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using MelreVex.Common;
using DaldeNo.Api;
using ValnoLia.Service.Contract;
using Microsoft.Win32;

using MelreVex.Wireless;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;

namespace MelreVex.Wireless.Client.Dev
{
    public delegate void ExceptionHappenEventHandler(RunAction sender, Exception ex);
}
