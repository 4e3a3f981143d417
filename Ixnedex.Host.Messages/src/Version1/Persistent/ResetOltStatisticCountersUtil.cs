/*
 * Wraps a reset-statistics request that carries no fields behind a stored OLT connection, so
 * callers can fire it with Send or TrySend. The connection is kept in one field, set by the
 * constructor and replaceable through ReInitializeOltConnection. Each TrySend builds a fresh
 * request and hands it to that connection. Nothing goes on the wire, so packing writes nothing and
 * any two non-null instances compare equal.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.IO;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.OltCommunicationLib;
	using Utilities;

	public class ResetOltStatisticCountersUtil
		: PackableNotifyBase, ICloneable, IEquatable<ResetOltStatisticCountersUtil>
	{
		/// <summary>
		/// Connection that every TrySend uses; null until a connection is supplied.
		/// </summary>
		private OltCommunication olt;

		public ResetOltStatisticCountersUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

		}

		/// <summary>
		/// Leaves the connection null, so ReInitializeOltConnection must be called before sending;
		/// otherwise the request's TrySend dereferences a null connection.
		/// </summary>
		public ResetOltStatisticCountersUtil()
			: this(null)
		{
		}


		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Same call as TrySend, but error results are turned into exceptions by
		/// ThrowErrorExceptions instead of being returned.
		/// </summary>
		public void Send()
		{
			((SendRawMessageResponse)TrySend()).ThrowErrorExceptions();
		}

		public ResetOltStatisticCountersRequest.SendResult TrySend()
		{
			ResetOltStatisticCountersRequest invar = new ResetOltStatisticCountersRequest();

			var outvar = invar.TrySend(olt);
			return outvar;
		}

		/// <summary>
		/// The clone shares the same connection object rather than a copy of it.
		/// </summary>
		public ResetOltStatisticCountersUtil Clone()
		{
			ResetOltStatisticCountersUtil result = new ResetOltStatisticCountersUtil(olt);

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(ResetOltStatisticCountersUtil other)
		{
			if (other == null)
			{
				return false;
			}
			return
				true;
		}

		#region Packable methods

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		#endregion
	}
}
