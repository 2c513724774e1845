/*
 * Derives one overall status for an import job from the per-row item statuses held across the
 * tables of an ExJobDataSet, and runs the class's per-table constraint checks in a fixed sequence.
 * GetJobStatus walks the tables one after another. Among rows marked for an update, it counts
 * those that are accepted, rejected, in error or ready, and can collect the source row numbers of
 * error rows through addToList. It then maps the four totals to a single job status.
 * checkConstraints passes one shared ConstraintContext and the caller's parent id map through a
 * chain of row-level checks and stops at the first that fails, while checkTableConstraints calls
 * the table-level checks one after another and returns true once they have all run.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public partial class ExJobDataSetRules : DataSetRules
	{
		/// <summary>
		/// Returns the aggregate status of the job in ds. When errRows is not null, it also appends
		/// the distinct ValExSourceRow values of every counted row whose status is Error. errRows
		/// is only added to, never cleared, so values the caller already placed there stay and are
		/// not added a second time. Passing null skips the collection but yields the same status.
		/// </summary>
		public ExJobStatusType GetJobStatus(ExJobDataSet ds, List<int> errRows)
		{
            // Running totals shared by every table loop below. Each counted row raises at most one
            // of them, so the totals describe the whole dataset rather than any one table.
            int errCntr = 0;
            int acceptedCntr = 0;
            int rejectedCntr = 0;
            int readyCntr = 0;

			// Every table loop follows this pattern. Rows whose update kind is None are skipped
			// entirely: they raise no counter and never reach errRows. A dataset with no marked
			// rows therefore ends with all four totals at zero.
			foreach (ExTaxGroupTableRow row in ds.ExTaxGroupTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					// The stored status is converted to an int and cast to the enum. A value that
					// matches none of Accepted, Rejected, Error or Ready falls through the chain
					// below, is counted nowhere and is not collected, because it is not Error.
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					// The else-if chain ensures that a row raises at most one counter, even though
					// the checks are written as separate comparisons.
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    // Error rows are recorded by their source row number, not by table. If a tax
                    // group row and a taxon row both carry ValExSourceRow 7, errRows gets the
                    // single entry 7. The null check on errRows lets the counting run without a
                    // list.
                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon rows feed the same four totals. So a job whose tax groups are all accepted but
			// which has one ready taxon is no longer fully accepted.
			foreach (ExTaxonTableRow row in ds.ExTaxonTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon name rows, filtered on update kind and counted by status exactly as in the
			// loops above.
			foreach (ExTaxonNameTableRow row in ds.ExTaxonNameTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Common name rows use the same update-kind filter. Their error rows join errRows
			// after any from tax groups, taxa and taxon names, because entries keep the order in
			// which they are first met.
			foreach (ExTaxonCommonNameTableRow row in ds.ExTaxonCommonNameTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon parentage rows. As everywhere, only rows with an update kind other than None
			// are counted.
			foreach (ExTaxonParentageTableRow row in ds.ExTaxonParentageTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon theme rows. These add to the shared totals rather than keeping a per-table
			// count, so the final status cannot tell which table an error came from.
			foreach (ExTaxonThemeTableRow row in ds.ExTaxonThemeTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon document rows, counted and collected like the rows above.
			foreach (ExTaxonDocTableRow row in ds.ExTaxonDocTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Taxon web link rows. An error here whose source row number is already in errRows
			// adds nothing new to the list.
			foreach (ExTaxonWebLinkTableRow row in ds.ExTaxonWebLinkTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Locality rows; the counting begins the location and collection tables.
			foreach (ExLocalityTableRow row in ds.ExLocalityTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Plot rows, following the same update-kind filter and status chain.
			foreach (ExPlotTableRow row in ds.ExPlotTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection location rows.
			foreach (ExCollLocationTableRow row in ds.ExCollLocationTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection object rows. Their accepted, rejected, ready and error counts merge with
			// those of every taxon table above.
			foreach (ExCollObjectTableRow row in ds.ExCollObjectTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection item rows.
			foreach (ExCollItemTableRow row in ds.ExCollItemTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Image rows, using the same update-kind filter and status chain.
			foreach (ExImageTableRow row in ds.ExImageTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection object parentage rows.
			foreach (ExCollObjectParentageTableRow row in ds.ExCollObjectParentageTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

            // The three attribute tables follow. Their loops differ from the others only in
            // indentation and count in the same way.
            foreach (ExCollObjectAttrTableRow row in ds.ExCollObjectAttrTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Collection item attribute rows.
            foreach (ExCollItemAttrTableRow row in ds.ExCollItemAttrTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Taxon attribute rows. They are counted here, after the collection attribute tables,
            // although the taxon tables came earlier.
            foreach (ExTaxonAttrTableRow row in ds.ExTaxonAttrTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

			// Collection event rows.
			foreach (ExCollEventTableRow row in ds.ExCollEventTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection event entry rows, counted in the same way as the event rows above.
			foreach (ExCollEventEntryTableRow row in ds.ExCollEventEntryTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Collection inspection rows.
			foreach (ExCollInspTableRow row in ds.ExCollInspTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

            // Collection observation rows.
            foreach (ExCollObsTableRow row in ds.ExCollObsTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }
            
            // Permit rows, counted before the collection object permit link rows that follow.
            foreach (ExPermitTableRow row in ds.ExPermitTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

			// Collection object permit rows.
			foreach (ExCollObjectPermitTableRow row in ds.ExCollObjectPermitTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

            // Publication rows, counted before the taxon and collection object publication link
            // tables below.
            foreach (ExPublicationTableRow row in ds.ExPublicationTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }
            
            // Taxon publication rows.
            foreach (ExTaxonPublTableRow row in ds.ExTaxonPublTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Collection object publication rows.
            foreach (ExCollObjectPublTableRow row in ds.ExCollObjectPublTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Collection object document rows.
            foreach (ExCollObjectDocTableRow row in ds.ExCollObjectDocTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Collection object web link rows.
            foreach (ExCollObjectWebLinkTableRow row in ds.ExCollObjectWebLinkTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

            // Collection object external relation rows.
            foreach (ExCollObjectExtRelationTableRow row in ds.ExCollObjectExtRelationTable)
            {
                if (!row.ValExUpdKind.Equals(ExUpdKindType.None))
                {
                    ExItemStatusType statusType = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                    if (statusType.Equals(ExItemStatusType.Accepted))
                    {
                        acceptedCntr++;
                    }
                    else
                        if (statusType.Equals(ExItemStatusType.Rejected))
                        {
                            rejectedCntr++;
                        }
                        else
                            if (statusType.Equals(ExItemStatusType.Error))
                            {
                                errCntr++;
                            }
                            else
                                if (statusType.Equals(ExItemStatusType.Ready))
                                {
                                    readyCntr++;
                                }

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
                }
            }

			// Determination history rows.
			foreach (ExDetHistoryTableRow row in ds.ExDetHistoryTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// External contact rows.
			foreach (ExExtContactTableRow row in ds.ExExtContactTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Stock locality rows.
			foreach (ExStockLocalityTableRow row in ds.ExStockLocalityTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Stock item rows, which use the same update-kind filter and status chain.
			foreach (ExStockItemTableRow row in ds.ExStockItemTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Individual rows.
			foreach (ExIndividualTableRow row in ds.ExIndividualTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Team rows are the last counted; after this loop the totals are final. A table of the
			// dataset that has no loop in this method never affects the job status or errRows.
			foreach (ExTeamTableRow row in ds.ExTeamTable)
			{
				if (! row.ValExUpdKind.Equals(ExUpdKindType.None))
				{
					ExItemStatusType statusType = (ExItemStatusType) Convert.ToInt32(row.ValExItemStatus);
					if (statusType.Equals(ExItemStatusType.Accepted))
					{
						acceptedCntr++;
					}
					else
						if (statusType.Equals(ExItemStatusType.Rejected))
						{
							rejectedCntr++;
						}
						else
							if (statusType.Equals(ExItemStatusType.Error))
							{
                                errCntr++;
							}
							else
								if (statusType.Equals(ExItemStatusType.Ready))
								{
									readyCntr++;
								}

                    if (statusType.Equals(ExItemStatusType.Error) && errRows != null) this.addToList(errRows, row.ValExSourceRow);
				}
			}

			// Ready is the starting value. It is also the result when every total is zero, for
			// example for an empty dataset or one whose rows all have update kind None.
			ExJobStatusType retVal = ExJobStatusType.Ready;

			// Fully accepted only when at least one row was accepted and no row is in any other
			// counted state. For example, accepted 4 with the others at 0 gives Accepted.
			if (acceptedCntr > 0 && rejectedCntr == 0 && readyCntr == 0 && errCntr == 0)
			{
				retVal = ExJobStatusType.Accepted;
			}
			else
				if (acceptedCntr == 0 && rejectedCntr > 0 && readyCntr == 0 && errCntr == 0)
				{
					// Reached only when every counted row was rejected, for example rejected 2
					// with accepted, ready and error all at 0.
					retVal = ExJobStatusType.Rejected;
				}
				else
					if (acceptedCntr > 0 && (rejectedCntr > 0 || readyCntr > 0) && errCntr == 0)
					{
						// A mixed outcome without errors. Accepted 3 with ready 1 gives
						// Accepted_partly, and so does accepted 1 with rejected 2. Rejected
						// together with ready and no accepted row, such as rejected 1 and ready 1,
						// matches none of these branches and ends as Ready.
						retVal = ExJobStatusType.Accepted_partly;
					}
					else
						if (errCntr > 0)
						{
							// Any error row decides the result once the branches above have
							// failed. Those branches all require errCntr == 0, so accepted 5 with
							// error 1 gives Error.
							retVal = ExJobStatusType.Error;
						}
						else
						{
							// The remaining cases are those with no accepted rows and no errors,
							// other than the all-rejected case. Examples are ready-only rows, or
							// rejected and ready together.
							retVal = ExJobStatusType.Ready;
						}

			return retVal;
		}

        /// <summary>
        /// Appends item only when the list does not already hold it. This keeps errRows free of
        /// duplicates and preserves the order in which values are first seen. Contains scans the
        /// whole list, so each call takes time that grows with the list length.
        /// </summary>
        private void addToList(List<int> list, int item)
        {
            if (!list.Contains(item)) list.Add(item);
        }

		/// <summary>
		/// Runs the row-level constraint check for each table in a fixed order, passing null as the
		/// second argument every time, along with the caller's parentIdMap. It returns false as
		/// soon as one check returns false, so the tables after it are not checked at all. It
		/// returns true only when every check in the chain returned true.
		/// </summary>
		private bool checkConstraints(ExJobDataSet ds, NameValueCollection parentIdMap)
		{
			// One context object is shared by every check in this run. Because it is created here,
			// nothing in it carries over from one call of checkConstraints to the next.
			ConstraintContext context = new ConstraintContext();

			// The tax group and taxon checks come first. Where a table's check needs state that an
			// earlier check leaves in the shared context, moving it ahead of that check in this
			// chain changes what it sees.
			if (! this.checkTaxGroupConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonNameConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonCommonNameConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonParentageConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonThemeConstraints(ds, null, context, parentIdMap)) return false;
			// Collection object publications are checked here, right after taxon themes and before
			// the locality and collection object checks further down. This order differs from the
			// counting order in GetJobStatus.
			if (! this.checkCollObjectPublConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonDocConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonWebLinkConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkLocalityConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkPlotConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollLocationConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObjectConstraints(ds, null, context, parentIdMap)) return false;
            if (!this.checkCollObjectAttrConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollItemConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkImageConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObjectParentageConstraints(ds, null, context, parentIdMap)) return false;
            if (!this.checkCollItemAttrConstraints(ds, null, context, parentIdMap)) return false;
            if (!this.checkTaxonAttrConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollEventConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollEventEntryConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollInspConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObsConstraints(ds, null, context, parentIdMap)) return false;
            // Permits and publications go through the methods named with Bas. Each runs before its
            // link table check, collection object permit and taxon publication respectively.
            if (!this.checkPermitBasConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObjectPermitConstraints(ds, null, context, parentIdMap)) return false;
            if (!this.checkPublicationBasConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTaxonPublConstraints(ds, null, context, parentIdMap)) return false;
            if (!this.checkCollObjectDocConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObjectWebLinkConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkCollObjectExtRelationConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkDetHistoryConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkExtContactConstraints(ds, null, context, parentIdMap)) return false;
			// Individuals and teams are checked before the stock tables here;
			// checkTableConstraints uses the opposite order.
			if (! this.checkIndividualConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkTeamConstraints(ds, null, context, parentIdMap)) return false;
			if (! this.checkStockLocalityConstraints(ds, null, context, parentIdMap)) return false;
			// The stock item check is the last in the chain; a false from it still makes the whole
			// method return false.
			if (! this.checkStockItemConstraints(ds, null, context, parentIdMap)) return false;
            
			// Reached only when every check above returned true.
			return true;
		}

		/// <summary>
		/// Calls the table-level check for each table with null as the second argument and returns
		/// true once all of them have run. No value from these calls is inspected here, so a
		/// problem can surface only through what those methods do themselves or through an
		/// exception.
		/// </summary>
		private bool checkTableConstraints(ExJobDataSet ds)
		{
			// Each call runs regardless of the ones before it; unlike checkConstraints, there is
			// no early exit.
			this.checkTaxGroupTableConstraints(ds, null);
			this.checkTaxonTableConstraints(ds, null);
			this.checkTaxonNameTableConstraints(ds, null);
			this.checkTaxonCommonNameTableConstraints(ds, null);
			this.checkTaxonParentageTableConstraints(ds, null);
			this.checkTaxonThemeTableConstraints(ds, null);
			this.checkTaxonDocTableConstraints(ds, null);
			this.checkTaxonWebLinkTableConstraints(ds, null);
			this.checkLocalityTableConstraints(ds, null);
			this.checkPlotTableConstraints(ds, null);
			this.checkCollLocationTableConstraints(ds, null);
			this.checkCollObjectTableConstraints(ds, null);
			this.checkCollItemTableConstraints(ds, null);
			this.checkImageTableConstraints(ds, null);
			this.checkCollObjectParentageTableConstraints(ds, null);
			this.checkCollObjectAttrTableConstraints(ds, null);
			this.checkCollItemAttrTableConstraints(ds, null);
			this.checkTaxonAttrTableConstraints(ds, null);
			this.checkCollEventTableConstraints(ds, null);
			this.checkCollEventEntryTableConstraints(ds, null);
			this.checkCollInspTableConstraints(ds, null);
			this.checkCollObsTableConstraints(ds, null);
			this.checkPermitTableConstraints(ds, null);
			this.checkCollObjectPermitTableConstraints(ds, null);
			this.checkPublicationTableConstraints(ds, null);
			this.checkTaxonPublTableConstraints(ds, null);
			this.checkCollObjectPublTableConstraints(ds, null);
			this.checkCollObjectDocTableConstraints(ds, null);
			this.checkCollObjectWebLinkTableConstraints(ds, null);
			this.checkCollObjectExtRelationTableConstraints(ds, null);
			this.checkDetHistoryTableConstraints(ds, null);
			this.checkExtContactTableConstraints(ds, null);
			// The stock tables come before individuals and teams here, the reverse of the order in
			// checkConstraints.
			this.checkStockLocalityTableConstraints(ds, null);
			this.checkStockItemTableConstraints(ds, null);
			this.checkIndividualTableConstraints(ds, null);
			this.checkTeamTableConstraints(ds, null);

			// The returned value does not depend on any of the calls above.
			return true;
		}
	}
}
