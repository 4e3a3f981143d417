/*
 * Carries the iteration, message number and status of one playback event, set once in the
 * constructor.
 */
using System;
using System.Net.NetworkInformation;

using OltCommunicationLib;
using Tamir.IPLib;
using Tamir.IPLib.Packets;
using System.Windows.Forms;
using SharedControls;
using Utilities;

namespace PlaybackEditor
{
    public class PlaybackEventArgs : EventArgs
    {
        public int Iteration { get; private set; }
        public int MessageNumber { get; private set; }
        public PlaybackStatus Status { get; private set; }

        /// <summary>
        /// The values are stored as given; numMsg becomes MessageNumber.
        /// </summary>
        public PlaybackEventArgs(int iter, int numMsg, PlaybackStatus status)
        {
            Iteration = iter;
            MessageNumber = numMsg;
            Status = status;
        }
    }
}
