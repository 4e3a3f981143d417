/*
 * Two groups of static helpers. ProvMulticastGroup checks and rebuilds the fields array of a
 * LabelMulticastGroup, and every method that changes it assigns a new array to lbl.fields instead
 * of editing slots in place. ManagementSla turns SLA requests into link, queue and DBA settings
 * objects, sets their values and calls Commit. The usual path is SetMode* or SetAllSlas, then
 * SetSla for each link, then the per-direction SetSla, which calls SetSlaQueue for both directions
 * and SetSlaLink only upstream. Those two pick a priority and end in SetSchedulersShapersQueue or
 * SetSchedulersShapersLink. Shapers that are not used get the ProvSla.DisableValue* constants.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class ProvMulticastGroup
    {
        /// <summary>
        /// Returns true only if each requested type matches at least one entry in lbl.fields. An
        /// empty fields argument returns true. It returns false at the first type that is not
        /// found.
        /// </summary>
        public static bool HasFields( LabelMulticastGroup lbl, params MulticastLabelFieldType[] fields )
        {
            bool found;

            foreach ( MulticastLabelFieldType type in fields )
            {
                // Reset for every requested type, so a match for an earlier type cannot carry over
                // to the next one.
                found = false;
                foreach ( MulticastLabelField field in lbl.fields )
                {
                    if ( field.type == type )
                    {
                        found = true;
                        break;
                    }
                }

                if ( !found )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// ArrayList.Sort with no comparer uses the elements' own IComparable ordering, so the
        /// final order is whatever MulticastLabelField's comparison defines.
        /// </summary>
        public static void ArrangeFields( LabelMulticastGroup lbl )
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList( lbl.fields );

            list.Sort();

            // ToArray(Type) builds an array of that element type, so the cast back to
            // MulticastLabelField[] holds.
            lbl.fields = ( MulticastLabelField[] )list.ToArray( typeof( MulticastLabelField ) );
        }

        /// <summary>
        /// Returns the first field whose type matches. If there is none it throws
        /// ProvisioningException instead of returning null, so callers can use the result directly.
        /// </summary>
        public static MulticastLabelField GetField( LabelMulticastGroup lbl, MulticastLabelFieldType field )
        {
            foreach ( MulticastLabelField fld in lbl.fields )
            {
                if ( fld.type == field )                
                    return fld;
            }

            throw new ProvisioningException( "Could not find field: " + field.ToString() );
        }

        /// <summary>
        /// Keeps each type it has already seen and returns true at the first repeat. For types A,
        /// B, A it returns true on the third field. An empty label returns false.
        /// </summary>
        public static bool ContainsDuplicateFields( LabelMulticastGroup lbl )
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            foreach ( MulticastLabelField fld in lbl.fields )
            {
                if ( list.Contains( fld.type ) )
                    return true;
                else
                    list.Add( fld.type );
            }

            return false;
        }

        /// <summary>
        /// Removes only the first field of that type and leaves any later duplicates. Throws
        /// ProvisioningException if no field has that type.
        /// </summary>
        public static void RemoveField( LabelMulticastGroup lbl, MulticastLabelFieldType type )
        {
            for ( int i = 0; i < lbl.fields.Length; i++ )
            {
                if ( lbl.fields[i].type == type )
                {
                    // Built one slot shorter and filled by skipping index i. For three fields with
                    // the match at i = 1, newfields gets the old entries 0 and 2.
                    MulticastLabelField[] newfields = new MulticastLabelField[lbl.fields.Length - 1];

                    int k = 0;
                    for ( int j = 0; j < lbl.fields.Length; j++ )
                    {
                        if ( j != i )
                            newfields[k++] = lbl.fields[j];
                    }

                    lbl.fields = newfields;
                    return;
                }
            }

            throw new ProvisioningException( "Could not delete field: " + type.ToString() + " because it did not exist in the multicast group label" );            
        }

        /// <summary>
        /// Prepends the field. CopyTo at offset 1 moves the existing entries up one place and
        /// leaves slot 0 for the new field. No sorting or duplicate check is done.
        /// </summary>
        public static void AddField( LabelMulticastGroup lbl, MulticastLabelField field )
        {
            MulticastLabelField[] newfields = new MulticastLabelField[ lbl.fields.Length + 1 ];

            lbl.fields.CopyTo( newfields, 1 );
            newfields[ 0 ] = field;

            lbl.fields = newfields;
        }

        public static void AddField( LabelMulticastGroup lbl, int idx, MulticastLabelField field )
        {
            // Accepts idx up to and including fields.Length, where Length appends at the end. With
            // 3 fields, idx 3 appends and idx 4 throws ProvisioningException.
            if ( idx >= lbl.fields.Length + 1 )
                throw new ProvisioningException( "Index specified not within array bounds" );

            System.Collections.ArrayList list = new System.Collections.ArrayList( lbl.fields );

            list.Insert( idx, field );

            lbl.fields = ( MulticastLabelField[] )list.ToArray( typeof( MulticastLabelField ) );
        }

        /// <summary>
        /// Appends the field and then sorts the whole list, so fields that were already out of
        /// order are reordered too.
        /// </summary>
        public static void AddFieldInOrder( LabelMulticastGroup lbl, MulticastLabelField field )
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList( lbl.fields );

            list.Add( field );

            list.Sort();

            lbl.fields = ( MulticastLabelField[] )list.ToArray( typeof( MulticastLabelField ) );
        }
    }

    public class ManagementSla
    {
        /// <summary>
        /// Sends only through OLT connection 0 and returns that connection's reply. If no
        /// connection exists it throws a general Exception.
        /// </summary>
        private static Message SendMsg( Message msg )
        {
            if ( OltCommAccessPoint.GetOltConnection( 0 ) != null )
                return OltCommAccessPoint.GetOltConnection( 0 ).SendMessage( msg );
            else
                throw new Exception( "Expected a message sender!" );
        }

        /// <summary>
        /// Prefixes every status line from this class with "ManagementSla: " before passing it to
        /// ProvDebug.
        /// </summary>
        private static void Status( string s )
        {
            ProvDebug.Status( "ManagementSla: " + s );
        }

        /// <summary>
        /// Passes bandwidth as both min and max with sens 1, so the high-priority branch of
        /// SetSlaLink and SetSlaQueue is taken.
        /// </summary>
        public static void SetModeSensitive( Utilities.MacAddress link, uint bandwidth, ushort burstSize )
        {
            SetSla( bandwidth, bandwidth, 1, burstSize, new Utilities.MacAddress[] { link } );
        }

        /// <summary>
        /// Uses sens 0. A nonzero minBandwidth gives medium priority, which uses one shaper when
        /// min equals max and two otherwise. A zero minBandwidth falls to low priority.
        /// </summary>
        public static void SetModeTolerant( Utilities.MacAddress link, uint minBandwidth, uint maxBandwidth, ushort burstSize )
        {
            SetSla( minBandwidth, maxBandwidth, 0, burstSize, new Utilities.MacAddress[] { link } );
        }

        /// <summary>
        /// Sets min to 0 with sens 0, which leads to the low-priority branch where only a max
        /// shaper at level 2 is set.
        /// </summary>
        public static void SetModeBestEffort( Utilities.MacAddress link, uint bandwidth, ushort burstSize )
        {
            SetSla( 0, bandwidth, 0, burstSize, new Utilities.MacAddress[] { link } );
        }

        /// <summary>
        /// Applies one SLA to every link that ProvOlt.GetLinksRegistered returns. If none are
        /// registered, SetSla throws ManagementException.
        /// </summary>
        public static void SetAllSlas( uint minBandwidth, uint maxBandwidth, ushort sens, ushort burstSize )
        {
            SetSla( minBandwidth, maxBandwidth, sens, burstSize, ProvOlt.GetLinksRegistered() );             
        }

        /// <summary>
        /// Throws if no link is given. Otherwise it configures each link upstream first and then
        /// downstream, with the same values for both.
        /// </summary>
        public static void SetSla( uint minBandwidth, uint maxBandwidth, ushort sens, ushort burstSize, params Utilities.MacAddress[] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No link provided" );

            foreach ( MacAddress link in links )
            {
                SetSla( link, minBandwidth, maxBandwidth, sens, burstSize, Directions.Upstream );
                SetSla( link, minBandwidth, maxBandwidth, sens, burstSize, Directions.Downstream );               
            }
        }

        /// <summary>
        /// Looks up the link's queue pair, then sets the queue for the chosen direction. Only the
        /// upstream direction also sets the link SLA.
        /// </summary>
        public static void SetSla( Utilities.MacAddress link, uint minBandwidth, uint maxBandwidth, ushort sens, ushort burstSize, Directions dir  )
        {
            UpDnPathSet pathSet = ManagementPath.GetLinkPathSet( link );

            if ( dir == Directions.Upstream )
            {                
                SetSlaQueue( minBandwidth, maxBandwidth, sens, burstSize, pathSet.UpstreamEndPoint );

                // The link shaper uses ProvSla.DefaultValueLinkBurstSize instead of the caller's
                // burstSize, which is applied to the queue only.
                SetSlaLink( minBandwidth, maxBandwidth, sens, ProvSla.DefaultValueLinkBurstSize, link);

            }
            else
            {           
                SetSlaQueue( minBandwidth, maxBandwidth, sens, burstSize, pathSet.DownstreamEndPoint );                
            }
        }

        /// <summary>
        /// Set the link shaper and scheduler, will set it to High if sensitive, set it to Med if min is nonzero, and set it to Low otherwise
        /// </summary>
        public static void SetSlaLink( uint minBandwidth, uint maxBandwidth, ushort sens, ushort burstSize, params Utilities.MacAddress[] links )
        {
            // Every link shaper set here gets the fixed default token count, whatever priority is
            // chosen.
            ushort tokens = ProvSla.DefaultValidLinkTokens;

            if ( links.Length < 1 )
                throw new ManagementException( "No Link provided" );

            foreach ( MacAddress link in links )
            {
                // Only sens == 1 counts as high priority. Any other value is treated like 0, and
                // the choice then depends on minBandwidth.
                if ( sens == 1 )
                {
                    // high
                    Status( "Setting Link to High Priority" );
                    // High priority sets one min shaper at scheduler level 0, and the max side is
                    // disabled.
                    SetSingleSchedulerShaperMinLink( minBandwidth, burstSize, 0, tokens, link );
                }

                else if ( minBandwidth != 0 )
                {
                    Status( "Setting Link to Med Priority" );

                    // For min 10 and max 50, two shapers are set: min 10 at level 1 and max 50 at
                    // level 2, both with the same burstSize. Equal values need only the min
                    // shaper.
                    if ( minBandwidth == maxBandwidth )
                        SetSingleSchedulerShaperMinLink( minBandwidth, burstSize, 1, tokens, link );

                    else
                        SetSchedulersShapersLink( minBandwidth, burstSize, 1, tokens, maxBandwidth, burstSize, 2, tokens, link );
                }
                else
                {
                    // low
                    Status( "Setting Link to Low Priority" );
                    // Low priority: the min side is disabled and only maxBandwidth is shaped, at
                    // level 2.
                    SetSingleSchedulerShaperMaxLink( maxBandwidth, burstSize, 2, tokens, link );
                }
            }

        }
        /// <summary>
        /// Set the Queue shaper and scheduler, will set it to High if sensitive, set it to Med if min is nonzero, and set it to Low otherwise
        /// </summary>
        public static void SetSlaQueue( uint minBandwidth, uint maxBandwidth, ushort sens, ushort burstSize, params LabelOltQueue[] targets )
        {
            // Queue shapers use their own default token count. Levels and branches are the same as
            // in SetSlaLink.
            ushort tokens = ProvSla.DefaultValidQueueTokens;

            if ( targets.Length < 1 )
                throw new ManagementException( "No OltQueue Label provided" );

            foreach ( LabelOltQueue target in targets )
            {
                if ( sens == 1 )
                {
                    // high
                    Status( "Setting Queue to High Priority" );
                    SetSingleSchedulerShaperMinQueue( minBandwidth, burstSize, 0, tokens, target );
                }

                else if ( minBandwidth != 0 )
                {
                    Status( "Setting Queue to Med Priority" );

                    if ( minBandwidth == maxBandwidth )
                        SetSingleSchedulerShaperMinQueue( minBandwidth, burstSize, 1, tokens, target );

                    else
                        SetSchedulersShapersQueue( minBandwidth, burstSize, 1, tokens, maxBandwidth, burstSize, 2, tokens, target );
                }
                else
                {
                    // low
                    Status( "Setting Queue to Low Priority" );
                    SetSingleSchedulerShaperMaxQueue( maxBandwidth, burstSize, 2, tokens, target );
                }
            }

        }

        /// <summary>
        /// Passes minBandwidth as the max bandwidth as well and disables the max shaper's burst
        /// size, scheduler level and tokens, so only the min shaper is in effect.
        /// </summary>
        public static void SetSingleSchedulerShaperMinQueue( uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel, ushort minTokens, params LabelOltQueue[] targets )
        {
            if ( targets.Length < 1 )
                throw new ManagementException( "No OltQueue Label provided" );

            foreach ( LabelOltQueue target in targets )
            {
                SetSchedulersShapersQueue(
                    minBandwidth, minBurstSize, minSchedulerLevel, minTokens,
                    minBandwidth, ProvSla.DisableValueBurstSize,
                    ProvSla.DisableValueSchedulerLevel, ProvSla.DisableValueTokens,
                    target );
            }
        }

        /// <summary>
        /// The reverse of the min-only variant: every min-side value is a disable constant, and the
        /// caller's values go to the max shaper.
        /// </summary>
        public static void SetSingleSchedulerShaperMaxQueue( uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens, params LabelOltQueue[] targets )
        {
            if ( targets.Length < 1 )
                throw new ManagementException( "No OltQueue Label provided" );

            foreach ( LabelOltQueue target in targets )
            {
                SetSchedulersShapersQueue(
                     ProvSla.DisableValueMinBandwidth, ProvSla.DisableValueBurstSize,
                     ProvSla.DisableValueSchedulerLevel, ProvSla.DisableValueTokens,
                     maxBandwidth, maxBurstSize, maxSchedulerLevel, maxTokens,
                     target );
            }
        }

        /// <summary>
        /// Reads the queue's current SLA from ProvSla, overwrites all eight shaper values, and
        /// commits once per target. Other properties of that object keep their current values.
        /// </summary>
        public static void SetSchedulersShapersQueue( uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel, ushort minTokens, uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens, params LabelOltQueue[] targets )
        {
            if ( targets.Length < 1 )
                throw new ManagementException( "No OltQueue Label provided" );

            foreach ( LabelOltQueue target in targets )
            {
                UtilityQueueSla queue = ProvSla.GetQueueSla( target );
                queue.MinBandwidth = minBandwidth;
                queue.MinBurstSize = minBurstSize;
                queue.MinSchedulerLevel = minSchedulerLevel;
                queue.MinTokens = minTokens;
                queue.MaxBandwidth = maxBandwidth;
                queue.MaxBurstSize = maxBurstSize;
                queue.MaxSchedulerLevel = maxSchedulerLevel;
                queue.MaxTokens = maxTokens;

                queue.Commit();
            }
        }

        /// <summary>
        /// Unlike the queue version, this starts from a new UtilityLinkSla passed through Default()
        /// instead of the link's current SLA. Only the fields set below carry caller values, and
        /// Link is assigned after Default().
        /// </summary>
        public static void SetSchedulersShapersLink( uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel, ushort minTokens, uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens, params MacAddress [] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No Link provided" );

            foreach ( MacAddress link in links )
            {

                UtilityLinkSla linkSla =new UtilityLinkSla();
                linkSla.Default();
                linkSla.Link= link;
                linkSla.MinBandwidth = minBandwidth;
                linkSla.MinBurstSize = minBurstSize;
                linkSla.MinSchedulerLevel = minSchedulerLevel;
                linkSla.MinTokens = minTokens;
                linkSla.MaxBandwidth = maxBandwidth;
                linkSla.MaxBurstSize = maxBurstSize;
                linkSla.MaxSchedulerLevel = maxSchedulerLevel;
                linkSla.MaxTokens = maxTokens;

                linkSla.Commit();
            }
        }

        /// <summary>
        /// Passes minBandwidth as the max bandwidth too and disables the rest of the max shaper, so
        /// only the min shaper is active on each link.
        /// </summary>
        public static void SetSingleSchedulerShaperMinLink( uint minBandwidth, ushort minBurstSize, byte minSchedulerLevel, ushort minTokens, params MacAddress[] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No Link provided" );

            foreach ( MacAddress link in links )
            {
                SetSchedulersShapersLink(
                    minBandwidth, minBurstSize, minSchedulerLevel, minTokens,
                    minBandwidth, ProvSla.DisableValueBurstSize,
                    ProvSla.DisableValueSchedulerLevel, ProvSla.DisableValueTokens,
                    link );
            }
        }

        /// <summary>
        /// Every min-side value is a disable constant, and the caller's values go to the max shaper
        /// of each link.
        /// </summary>
        public static void SetSingleSchedulerShaperMaxLink( uint maxBandwidth, ushort maxBurstSize, byte maxSchedulerLevel, ushort maxTokens, params MacAddress[] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No Link provided" );

             foreach ( MacAddress link in links )
            {
                SetSchedulersShapersLink(
                    ProvSla.DisableValueMinBandwidth, ProvSla.DisableValueBurstSize,
                    ProvSla.DisableValueSchedulerLevel, ProvSla.DisableValueTokens,
                    maxBandwidth, maxBurstSize, maxSchedulerLevel, maxTokens,
                    link );
            }
        }


        /// <summary>
        /// Reads each link's current SLA and disables both shapers with the chained assignments,
        /// which give min and max the same disable value. It then sets the TDM force-report and
        /// polling constants and the caller's rate and grant length, and commits.
        /// </summary>
        public static void SetModeTdm( uint tdmRate, uint tdmGrantLength, params MacAddress[] links )
        {
            if( links.Length < 1)
                 throw new ManagementException( "No links provided" );
            
            foreach ( MacAddress link in links )
            {
                Status( "Setting to TDM Mode: " + link.ToString());          

                UtilityLinkSla linkSla = ProvSla.GetLinkSla( link );
                linkSla.MaxBandwidth = linkSla.MinBandwidth = ProvSla.DisableValueMinBandwidth;
                linkSla.MaxBurstSize = linkSla.MinBurstSize = ProvSla.DisableValueBurstSize ;
                linkSla.MaxSchedulerLevel = linkSla.MinSchedulerLevel = ProvSla.DisableValueSchedulerLevel;
                linkSla.MaxTokens = linkSla.MinTokens = ProvSla.DisableValueTokens;

                linkSla.ForceReport = ProvSla.TdmValueForceReport;
                linkSla.PollingLevel = ProvSla.TdmValuePollingLevel;
                linkSla.TdmRate = tdmRate;
                linkSla.TdmGrantLength = tdmGrantLength;

                Status( "TDM Setting:\n" + linkSla.ToString() );

                linkSla.Commit();

            }
        }

        /// <summary>
        /// For each link it looks up the queue pair first, then deletes the link SLA and the SLAs
        /// on both queues.
        /// </summary>
        public static void DeleteSla( params MacAddress[] links )
        {
            if ( links.Length < 1 )
                 throw new ManagementException( "No links provided" );
               
            foreach ( MacAddress link in links )            
            {
                UpDnPathSet pathSet = ManagementPath.GetLinkPathSet( link );

                Status( "Deleting SLAs on Link, UpQueue and DnQueue" );

                ProvSla.DeleteLinkSla( link );

                ProvSla.DeleteQueueSla( pathSet.UpstreamEndPoint );
                ProvSla.DeleteQueueSla( pathSet.DownstreamEndPoint );           
            }
        }

        /// <summary>
        /// A queue counts as upstream when the destination port of its path is an NNI port label.
        /// </summary>
        public static bool IsUpstream( LabelOltQueue target )
        {
            PortLabel queuePort = ManagementPath.GetPathDestPort( target.id );

            return ManagementOlt.IsNniPortLabel( queuePort );
        }

        public static void SetDbaTokens( ushort dbaTokens, ushort minSchedtokens, ushort maxSchedtokens, params MacAddress[] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No links provided" );

            foreach ( MacAddress link in links )
            {
                // Starts from the link's current SLA. Commit runs even when both shapers were
                // disabled and nothing changed.
                UtilityLinkSla linkSla = ProvSla.GetLinkSla( link );

                // Tokens are replaced only on a shaper that is not disabled, so disabled shapers
                // stay disabled. The dbaTokens argument is not read.
                if ( linkSla.MinTokens != ProvSla.DisableValueTokens )
                    linkSla.MinTokens = minSchedtokens;
                else
                    Status( "MinSchedTokens on Link was not set because it was disabled" );

                if ( linkSla.MaxTokens != ProvSla.DisableValueTokens )
                    linkSla.MaxTokens = maxSchedtokens;
                else
                    Status( "MaxSchedTokens on Link was not set because it was disabled" );

                linkSla.Commit();
            }
        }

        /// <summary>
        /// Writes default settings instead of deleting entries, as DeleteSla does: one for the
        /// link, then one for each of the link's upstream and downstream queues.
        /// </summary>
        public static void CleanupSlas( params MacAddress[] links )
        {
            if ( links.Length < 1 )
                throw new ManagementException( "No links provided" );

            foreach ( MacAddress link in links )
            {
                UpDnPathSet pathSet = ManagementPath.GetLinkPathSet( link );

                Status( "Sla Clean up for:\nLink:" + link + "\nUp Queue:" + pathSet.UpstreamEndPoint + "\nDn Queue:" + pathSet.DownstreamEndPoint );

                UtilityLinkSla linkSla = new UtilityLinkSla();
                linkSla.Link = link;
                linkSla.Default();
                linkSla.Commit();

                // This one object is reused. After the first Commit only Target changes, so the
                // downstream queue gets the same default values.
                UtilityQueueSla queueSla = new UtilityQueueSla();
                queueSla.Target = pathSet.UpstreamEndPoint;
                queueSla.Default();
                queueSla.Commit();

                queueSla.Target = pathSet.DownstreamEndPoint;
                queueSla.Commit();

            }
        }

        public static void SetDbaDropdownWeightsByPriority( PortLabel oltEponPort, byte priorityLevel , ushort weight )
        {
            // Accepts levels 1 through 7 and stores level n at index n - 1. For example, level 3
            // goes to Levels[2].
            if ( priorityLevel < 1 || priorityLevel > 7 )
                throw new ManagementException( "Invalid priority level used: " + priorityLevel );

            // Starts from the port's current weights, so only the chosen level changes before
            // Commit.
            UtilityDbaDropdownWeights weightsSet = ProvSla.GetDbaDropdownWeights( oltEponPort );

            weightsSet.Levels[ priorityLevel - 1 ] = weight;

            Status( "Set DBA Dropdown Weight\nLevel:"+ priorityLevel+ "\nWeight:" + weight );

            weightsSet.Commit();
        }

        public static void SetDbaDropdownWeightsOnAllLevels( PortLabel oltEponPort, ushort weight )
        {
            Status( "All levels set to DBA Dropdown weight: " + weight );

            // Passes seven copies of weight, one for each of the levels 1 through 7 accepted by
            // SetDbaDropdownWeightsByPriority.
            ProvSla.SetDbaDropdownWeights( oltEponPort, weight, weight, weight, weight, weight, weight, weight );
        }

        public static void CleanupDbaDropdownWeights( PortLabel oltEponPort )
        {
            Status( "Cleanup for DBA Dropdown Weights on: " + oltEponPort );

            // Builds a new settings object for the port and commits its Default() values.
            UtilityDbaDropdownWeights weights = new UtilityDbaDropdownWeights();
            weights.OltEponPort = oltEponPort;
            weights.Default();
            weights.Commit();
        }

        public static void SetDbaPollingRateByLevel( PortLabel oltEponPort, byte priorityLevel, ushort rate )
        {
            // Polling rates accept levels 0 through 7, eight in all, and index Levels directly.
            // The dropdown weights instead shift the level down by one.
            if ( priorityLevel < 0 || priorityLevel > 7 )
                throw new ManagementException( "Invalid priority level used: " + priorityLevel );

            UtilityDbaPollingRate pollingRate = ProvSla.GetDbaPollingRate( oltEponPort );

            pollingRate.Levels[ priorityLevel ] = rate;

            Status( "Set DBA Polling Rate\nLevel:" + priorityLevel + "\nRate:" + rate );

            pollingRate.Commit();
        }

        public static void SetDbaPollingRateOnAllLevels( PortLabel oltEponPort, ushort pollingRate )
        {
            Status( "All levels set to Polling Rate: " + pollingRate );

            // Eight copies of the rate, one for each of the polling levels 0 through 7.
            ProvSla.SetDbaPollingRate( oltEponPort, pollingRate, pollingRate, pollingRate, pollingRate, pollingRate, pollingRate, pollingRate, pollingRate );
        }

        public static void CleanupDbaPollingRate( PortLabel oltEponPort )
        {
            Status( "Cleanup for DBA Polling Rate on: " + oltEponPort );

            // Commits a new default polling-rate object for the port, in the same way as
            // CleanupDbaDropdownWeights.
            UtilityDbaPollingRate dbaPollingRate = new UtilityDbaPollingRate();
            dbaPollingRate.OltEponPort = oltEponPort;
            dbaPollingRate.Default();
            dbaPollingRate.Commit();
        }

        public static void SetShaperDropdownWeightsByLevel( PortLabel oltPort, byte priorityLevel, ushort weight )
        {
            // Same 1 to 7 range and minus-one indexing as the DBA dropdown weights. For example,
            // level 7 goes to Levels[6].
            if ( priorityLevel < 1 || priorityLevel > 7 )
                throw new ManagementException( "Invalid priority level used: " + priorityLevel );

            UtilityShaperDropdownWeights shaperWeight = ProvSla.GetShaperDropdownWeights( oltPort );

            shaperWeight.Levels[ priorityLevel - 1 ] = weight;

            Status( "Set Shaper Dropdown Weight\nLevel:" + priorityLevel + "\nWeight:" + weight );

            shaperWeight.Commit();
        }

        public static void CleanupShaperDropdownWeights( PortLabel oltPort )
        {
            Status( "Cleanup for Shaper Dropdown Weights on: "+oltPort );

            // Unlike the other cleanups, this reads the port's current shaper weights and calls
            // Default() on that object before committing.
            UtilityShaperDropdownWeights weights = ProvSla.GetShaperDropdownWeights( oltPort );
            weights.Default();
            weights.Commit();
        }
    }
}
