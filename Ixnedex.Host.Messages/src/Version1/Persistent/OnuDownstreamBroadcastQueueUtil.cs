/*
 * Keeps a local copy of an ONU's downstream broadcast queue list and moves it to and from the OLT.
 * TryGet reads the list with message 151 and TrySet writes it with the Set request; both send the
 * current OnuMac over the stored connection. The properties raise PropertyChanged on change, and
 * the queue list must keep the entry bounds of the list created by the constructor. Clone, Equals,
 * Pack and Unpack all work on the MAC and the queue entries.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;

using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Version1.Persistent {
public class OnuDownstreamBroadcastQueueUtil : 
        PackableNotifyBase, ICloneable, 
        IEquatable<OnuDownstreamBroadcastQueueUtil> {

    /// <summary>
    /// Null after the parameterless constructor, so set it with ReInitializeOltConnection before
    /// Get or Set.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;
    private MacAddress onuMac;

    /// <summary>
    /// Its MinimumEntries and MaximumEntries, fixed by the constructor's new list, are the bounds
    /// that every replacement list must match.
    /// </summary>
    private BoundedList<byte> queues;


    public OnuDownstreamBroadcastQueueUtil (OltCommunicationLib.OltCommunication olt) {
        ReInitializeOltConnection (olt);

        onuMac = new MacAddress ();
        queues = new BoundedList<byte> ();
    }

    public OnuDownstreamBroadcastQueueUtil () 
            : this ((OltCommunicationLib.OltCommunication) null) {
        //empty
    }

    public MacAddress OnuMac {
        get {
            return onuMac;
        }
        set {
            if (value == OnuMac) {
                return;
            }

            if (value == null) {
                throw new ArgumentNullException ();
            }
            onuMac = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("OnuMac"));
        }
    }

    /// <summary>
    /// Derived from the list, so it has no setter and no event of its own. Pack writes the same
    /// byte cast.
    /// </summary>
    public byte QueuesCount {
        get {
            return (byte) Queues.Count;
        }
    }

    public BoundedList<byte> Queues {
        get {
            return queues;
        }
        set {
            if (value == Queues) {
                return;
            }

            if (value == null) {
                throw new ArgumentNullException ();
            }

            // Rejects a list with other bounds, for example one built with a different maximum.
            // This also applies to the reply list that TryGet assigns.
            if (value.MinimumEntries != queues.MinimumEntries ||
                    value.MaximumEntries != queues.MaximumEntries) {
                throw new ArgumentException (
                        "MinimumEntries and MaximumEntries must match current value");
            }

            // The list object itself is stored, so later changes made to it through another
            // reference show here.
            queues = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("Queues"));
        }
    }

    public void ReInitializeOltConnection (OltCommunicationLib.OltCommunication olt) {
        this.olt = olt;
    }

    public void Get () {
        TryGet ().ThrowErrorExceptions ();
    }

    public GetOnuDownstreamBroadcastQueueRequest.SendResult TryGet () {
        GetOnuDownstreamBroadcastQueueRequest request = new GetOnuDownstreamBroadcastQueueRequest ();
        // The request uses the util's own MAC object.
        request.OnuMac = OnuMac;

        GetOnuDownstreamBroadcastQueueRequest.SendResult result = request.TrySend (olt);
        if (result.IsSuccess) {
            // By this point the SendResult constructor has checked that the reply's MAC equals the
            // request's.
            OnuMac = result.Response.OnuMac;
            // The response's list object becomes Queues. Its bounds must match, or the setter
            // throws.
            Queues = result.Response.Queues;
        }
        return result;
    }

    public void Set () {
        TrySet ().ThrowErrorExceptions ();
    }

    public SetOnuDownstreamBroadcastQueueRequest.SendResult TrySet () {
        SetOnuDownstreamBroadcastQueueRequest request = new SetOnuDownstreamBroadcastQueueRequest ();
        request.OnuMac = OnuMac;
        // The util's own list object is what gets sent.
        request.Queues = Queues;

        SetOnuDownstreamBroadcastQueueRequest.SendResult result = request.TrySend (olt);
        // Only the MAC is taken from the Set reply; Queues stays as sent.
        if (result.IsSuccess) {
            OnuMac = result.Response.OnuMac;
        }
        return result;
    }

    public OnuDownstreamBroadcastQueueUtil Clone () {
        OnuDownstreamBroadcastQueueUtil utilClone = new OnuDownstreamBroadcastQueueUtil (olt);
        
        utilClone.OnuMac = OnuMac.Clone ();
        utilClone.Queues = Queues.Clone ();

        return utilClone;
    }

    object ICloneable.Clone () {
        return Clone ();
    }

    public bool Equals (OnuDownstreamBroadcastQueueUtil other) {
        if (other == null) {
            return false;
        }

        // List entries are compared with EntriesEqual, and the connection is ignored.
        return
            OnuMac.Equals (other.OnuMac) &&
            Queues.EntriesEqual (other.Queues);
    }

    public override void Pack (BinaryWriter writer) {
        OnuMac.Pack (writer);
		// Layout after the MAC is one count byte, then one byte per entry. For example, queues 2,
		// 5, 7 give 03 02 05 07.
		writer.Write ((byte)Queues.Count);
		for(int i=0; i<Queues.Count; ++i) {
			writer.Write (Queues [i]);
		}
    }

    public override void Unpack (BinaryReader reader) {
        try {
            OnuMac.Unpack (reader);
        }
        catch (Exception) {
            throw new MessageUnpackException ("OnuMac");
        }
		
		byte queuesCount = 0;
		try {
            queuesCount = reader.ReadByte ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("QueuesCount");
        }

		try {
			// The list is cleared first so that the read entries replace the old ones rather than
			// extend them. The list is changed in place, so no Queues event fires. If the stream
			// ends early, the entries read so far remain and the error names Queues.
			Queues.Clear ();
            while (Queues.Count < queuesCount) {
                byte element = reader.ReadByte ();
                Queues.Add (element);
            }
        }
        catch (Exception) {
            throw new MessageUnpackException ("Queues");
        }
    }
}
}
