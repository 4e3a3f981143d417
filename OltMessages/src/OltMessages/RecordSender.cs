using System;
using System.Collections.Generic;
using Utilities;
using System.Threading;
using OltCommunicationLib;

namespace OltMessages
{
	/// <summary>
	/// This class has been modified to allow provisioning while sending the messages.
	/// </summary>
	public class RecordSender
	{
		/// <summary>
		/// This lock guards the current Sender reference. Sender has its own separate lock for its
		/// stop flag.
		/// </summary>
		object lockMe = new object();

		/// <summary>
		/// Worker class; can only inject messages one at a time, but allows stopping.
		/// </summary>
		class Sender
		{
			OltCommunicationLib.OltMessaging olt;
			Queue<MessageRecord> toSend;
			ThreadPriority pri;
			bool stop = false;
			Thread t;

			/// <summary>
			/// Another thread is done sending.
			/// </summary>
			public event EventHandler DoneSending;

			/// <summary>
			/// Checks for a stop; thread-safe.
			/// </summary>
			bool Stop 
			{   
				get
				{
					bool ret;
					lock (lockMe)
						ret = stop;
					return ret;
				}
				set
				{
					lock (lockMe)
						stop = value;
				}
			}

			/// <summary>
			/// object to synchronize
			/// </summary>
			object lockMe = new object();

			/// <summary>
			/// Once StartSending() is called, sends messages following the specified timeline; 
			/// the current thread is blocked while sending messages unless stopped.
			/// </summary>
			/// <param name="olt"></param>
			/// <param name="toSend"></param>
			/// <param name="pri">Sending thread priority</param>
			public Sender(OltCommunicationLib.OltMessaging olt, IEnumerable<MessageRecord> toSend, ThreadPriority pri)
			{
				this.olt = olt;
				// The records are copied into a queue when the Sender is built, so later changes
				// to the caller's collection do not affect this send.
				this.toSend = new Queue<MessageRecord>(toSend);
				this.pri = pri;
				t = new Thread(Work);
				t.Name = "Record Sender Thread";
				t.Priority = this.pri;
				// A background thread does not keep the process alive if sending is still in
				// progress at exit.
				t.IsBackground = true;
			}

			/// <summary>
			/// Sets the stop variable.  Must be ran before StartSending() and before the  messages
			/// buffer becomes empty in order to work.
			/// </summary>
			public void StopSending()
			{
				Stop = true;
			}

			/// <summary>
			/// The thread if it gets started it will start this method and run.
			/// </summary>
			public void StartSending()
			{
				// A Sender cannot be restarted, because Thread.Start throws if called a second
				// time on the same thread.
				t.Start();
			}

			/// <summary>
			/// Work Thread:
			/// While those messages are sent, do not atempt to send any other messages.  Once they are finished
			/// then besure to issue a StartOLT() command in order to start the OLT normally and get state changes.
			/// Each message will be sent individually and sent at the time recorded during your capture, but sent
			/// consecutively within each burst.  [You may also modify them.]
			/// 
			/// Originally when OLT was Stopped, this sent wrongly for some reason.  It is now initialized to
			/// send atleast one message then stop.
			/// </summary>
			void Work()
			{
				try
				{
					StopWatch sw = new StopWatch();
					// The stopwatch starts before the first record. Each record's Time is measured
					// in milliseconds from that start, not from the previous record.
					while (toSend.Count > 0 && !Stop)
					{
						MessageRecord mr = toSend.Dequeue();
						// Only records marked Sent and not Ignore are replayed. Other records are
						// dequeued and dropped without any wait.
						if (!mr.Ignore && mr.Sent)
						{
							while (!Stop && (decimal)(sw.Timer_us / 1000.0) < mr.Time) ;
							// Stop is checked again so that a stop requested during the wait does
							// not let one more record go out.
							if (!Stop)
								olt.SendRaw(mr.Bytes);
						}
					}
				}
				finally
				{
					// The finally block makes sure the owner hears about completion even if
					// SendRaw throws. Without it, Running would stay true forever.
					if (DoneSending != null)
						DoneSending(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Whether or not a send is taking place.
		/// </summary>
		public bool Running
		{
			get 
			{
				bool ret;
				lock (lockMe)
					ret = send != null; //If send is current non-null, then it is currently sending.
				return ret;
			}
		}

		Sender send; //Current non-null: we're currently sending.
		OltCommunicationLib.OltMessaging olt;

		/// <summary>
		/// Needs the OLT to send on.
		/// </summary>
		/// <param name="olt"></param>
		public RecordSender(OltCommunicationLib.OltMessaging olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// If a send is currently happening, request that it terminate.  Used to make this
		/// more responsive, because the end isn't the end until the OLT has gotten and
		/// processed the message.
		/// </summary>
		public void RequestStop()
		{
			lock (lockMe)
			{
				// The stop request is passed on under the same lock Done uses, so it cannot land
				// on a sender that is being cleared at that moment.
				if (send != null)
					send.StopSending();
			}
		}

		/// <summary>
		/// Sends messages at normal thread priority. Returns false if send was already in progress.
		/// </summary>
		/// <param name="records">Bytes to send, per message record</param>
		/// <returns>True if started sending, false if already sending</returns>
		public bool Send(IEnumerable<MessageRecord> records)
		{
			return Send(records, ThreadPriority.Normal);
		}

		/// <summary>
		/// Sends messages at specified thread pirority. You should use HIGHEST to increase the speed.
		/// Returns false if send was already in progress.
		/// </summary>
		/// <param name="records">Bytes to Send per Message record</param>
		/// <param name="pri">Thread priority</param>
		/// <returns>True if OK, false if a Send is already in progress</returns>
		public bool Send(IEnumerable<MessageRecord> records, ThreadPriority pri)
		{
			lock (lockMe)
			{
				// Only one replay can run at a time. A second call is refused rather than queued.
				if (send != null)
					return false;

				send = new Sender(olt, records, pri);
				// The handler is hooked up before the thread starts, so a very short replay cannot
				// finish before anything is listening.
				send.DoneSending += Done;
				send.StartSending();
				return true;
			}
		}

		/// <summary>
		/// Lets the outside world know when we're done.
		/// </summary>
		public event EventHandler DoneSending;

		/// <summary>
		/// Handles the DoneSending event from the Sender, tells the outside world and
		/// allows more stuff to start sending.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Done(object sender, EventArgs e)
		{
			lock (lockMe)
			{
				Sender s = sender as Sender;
				// Removing a newly created delegate works because delegate equality compares the
				// target and method.
				s.DoneSending -= new EventHandler(Done);
				// Clearing send lets the next Send call start. The outer event below is raised
				// while the lock is still held.
				send = null; //We're done sending again.
				if (DoneSending != null)
					DoneSending(this, new EventArgs()); //Notify the outside world, with our own "sender"
			}
		}
	}
}
