using System;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// A tagged OLT queue label.
    /// </summary>
    [Comment("A tagged OLT queue label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OltQueue)]
    public class TkTaggedOltQueueLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT queue in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT queue in question")]
        public TkOltQueueLabel label;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOltQueueLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// Two labels are equal only when both are this exact class or a subclass of it and their
        /// queue labels compare equal, so a tagged label of another kind never matches even if its
        /// fields look alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedOltQueueLabel objCast = obj as TkTaggedOltQueueLabel;

            // A null argument and an object of any unrelated type both end here as unequal, since
            // the "as" cast yields null for each.
            if (objCast == null)
            {
                return false;
            }

            // This compares by value rather than by reference. If label is null on this side, the
            // call throws instead of returning false.
            return ( label.Equals(objCast.label) );
        }

        /// <summary>
        /// The hash depends only on label, so it agrees with Equals. Changing label while the
        /// object sits in a hashed collection loses it there.
        /// </summary>
        public override int GetHashCode()
        {
            return (label.GetHashCode());
        }

        #endregion
    }

    /// <summary>
    /// A tagged ONU port queue label.
    /// </summary>
    [Comment("A tagged ONU port queue label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OnuPortQueue)]
    public class TkTaggedOnuPortQueueLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The ONU port queue in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The ONU port queue in question")]
        public TkOnuPortQueueLabel label;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOnuPortQueueLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// Equality follows the same rule as the OLT queue label: same class and equal port queue
        /// labels.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedOnuPortQueueLabel objCast = obj as TkTaggedOnuPortQueueLabel;

            if (objCast == null)
            {
                return false;
            }

            // This throws if this instance's label was never set.
            return ( label.Equals(objCast.label) );
        }

        public override int GetHashCode()
        {
            return (label.GetHashCode());
        }

        #endregion
    }

    /// <summary>
    /// A tagged ONU logical link queue label.
    /// </summary>
    [Comment("A tagged ONU logical link queue label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OnuLinkQueue)]
    public class TkTaggedOnuLinkQueueLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The ONU logical link queue in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The ONU logical link queue in question")]
        public TkOnuLinkQueueLabel label;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOnuLinkQueueLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// Equality follows the same rule, applied to the logical link queue label.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedOnuLinkQueueLabel objCast = obj as TkTaggedOnuLinkQueueLabel;

            if (objCast == null)
            {
                return false;
            }

            return ( label.Equals(objCast.label) );
        }

        public override int GetHashCode()
        {
            return (label.GetHashCode());
        }

        #endregion
    }

    /// <summary>
    /// A tagged OLT application label.
    /// </summary>
    [Comment("A tagged OLT application label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OltApp)]
    public class TkTaggedOltAppLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT application in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT application in question")]
        public TkOltAppID appID;

        /// <summary>
        /// A blurb of data specific to the application.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("A blurb of data specific to the application")]
        public TkTaggedLabelBase innerLabel;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOltAppLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// Two application labels are equal only when both the application ID and the nested label
        /// agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedOltAppLabel objCast = obj as TkTaggedOltAppLabel;

            if (objCast == null)
            {
                return false;
            }

            // innerLabel can be any tagged label, so this comparison delegates to that subclass's
            // own Equals. If innerLabel is null on this side, the call throws.
            return (appID.Equals(objCast.appID) && innerLabel.Equals((object)objCast.innerLabel));
        }

        public override int GetHashCode()
        {
            // XOR of the two parts keeps the hash consistent with Equals. Swapped but equal hash
            // values collide, which only costs lookup speed.
            return (appID.GetHashCode() ^ innerLabel.GetHashCode());
        }

        #endregion
    }

    /// <summary>
    /// A tagged OLT path label.
    /// </summary>
    [Comment("A tagged OLT path label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OltPath)]
    public class TkTaggedOltPathLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT path in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT path in question")]
        public ushort pathID;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOltPathLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// For the path, domain, destination and statistic labels, the compared field is a value
        /// type, so Equals and GetHashCode cannot fail on an unset field. They compare against the
        /// default value instead.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedOltPathLabel objCast = obj as TkTaggedOltPathLabel;

            if (objCast == null)
            {
                return false;
            }

            return pathID.Equals(objCast.pathID);
        }

        public override int GetHashCode()
        {
            // The hash of a ushort is its own value, so path 7 hashes to 7.
            return pathID.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// A tagged OLT domain label.
    /// </summary>
    [Comment("A tagged OLT domain label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OltDomain)]
    public class TkTaggedOltDomainLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT domain in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT domain in question")]
        public ushort domainID;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOltDomainLabel()
        {
        }

        #region Equals & GetHashCode

        public override bool Equals(object obj)
        {
            TkTaggedOltDomainLabel objCast = obj as TkTaggedOltDomainLabel;

            if (objCast == null)
            {
                return false;
            }

            return domainID.Equals(objCast.domainID);
        }

        public override int GetHashCode()
        {
            return domainID.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// A tagged OLT destination label.
    /// </summary>
    [Comment("A tagged OLT destination label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.OltDest)]
    public class TkTaggedOltDestLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT destination in question.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT destination in question")]
        public ushort destID;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedOltDestLabel()
        {
        }

        #region Equals & GetHashCode

        public override bool Equals(object obj)
        {
            TkTaggedOltDestLabel objCast = obj as TkTaggedOltDestLabel;

            if (objCast == null)
            {
                return false;
            }

            return destID.Equals(objCast.destID);
        }

        public override int GetHashCode()
        {
            return destID.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// A tagged OLT LUE user stat label.
    /// </summary>
    [Comment("A tagged OLT LUE user stat label")]
    [TkTaggedLabelClassifier(TkTaggedLabel.LueStatID)]
    public class TkTaggedLueStatIDLabel : TkTaggedLabelBase
    {
        /// <summary>
        /// The OLT LUE user statistic index.
        /// </summary>
        [MessageField((PackAttributes)32766)]
        [Comment("The OLT LUE user statistic index")]
        public uint statID;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkTaggedLueStatIDLabel()
        {
        }

        #region Equals & GetHashCode

        /// <summary>
        /// A uint hashes to its own bits, so equal statistic indices always give equal hashes.
        /// </summary>
        public override bool Equals(object obj)
        {
            TkTaggedLueStatIDLabel objCast = obj as TkTaggedLueStatIDLabel;

            if (objCast == null)
            {
                return false;
            }

            return statID.Equals(objCast.statID);
        }

        public override int GetHashCode()
        {
            return statID.GetHashCode();
        }

        #endregion
    }
}
