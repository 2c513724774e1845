using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pellavo.Data.Common
{
	// ******************************************************************
	/// <summary>
	/// Defines the row class for the CollObject01View table.
	/// </summary>
	public class CollObject01ViewRow : DataRow
	{

		#region Constructors
		//-------------------------------------------------------------------
		/// <summary>
		/// Creates a new blank character DataSet data row.
		/// Only needed when creating the dataset at run-time.
		/// </summary>
		//-------------------------------------------------------------------
		internal CollObject01ViewRow(DataRowBuilder builder)
			: base(builder)
		{
		}
		#endregion

		#region Special properties
		//-------------------------------------------------------------------
		/// <summary>
		///		Table for our rows.
		/// </summary>
		/// <value>
		///		Table object
		/// </value>
		//-------------------------------------------------------------------
		public CollObject01View Table
		{
			get
			{
				// The cast never fails for rows built through the internal constructor, because
				// the DataRowBuilder comes from the CollObject01View table that creates them.
				// Every column accessor below resolves its column through this property, so the
				// table must have its column fields set before any value is read or written.
				return (CollObject01View)base.Table;
			}
		}
		// Column based properties: *************************************
		/// <summary>
		///		Object identifier for the record.
		/// </summary><value>
		///		Value for ObjectID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValObjectID
		{
			// Reading a row that has been deleted throws, because the current version is no longer
			// available. Use the Original version if the old value is needed.
			get
			{
				// Indexing by the DataColumn object rather than by the column name avoids a name
				// lookup on each access. The column must belong to this row's table, or the
				// indexer throws. A null database value comes back as DBNull.Value, not as null,
				// so callers must test for DBNull before casting.
				return this[ Table.ColObjectID ];
			} 
			set
			{
				// Assigning through the indexer raises the table's ColumnChanging and
				// ColumnChanged events, and the table's column type and constraints apply. Inside
				// BeginEdit the value waits in the proposed version until EndEdit. A value of the
				// wrong type, or a read-only column, makes the assignment throw.
				this[ Table.ColObjectID ] = value;
			} 
		} // pis ValObjectID
		/// <summary>
		///		Reference to Object record.
		/// </summary><value>
		///		Value for ObjectIDRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValObjectIDRef
		{
			get
			{
				// This value is read independently of ObjectID. Nothing here keeps the reference
				// consistent with the record it names.
				return this[ Table.ColObjectIDRef ];
			} 
			set
			{
				this[ Table.ColObjectIDRef ] = value;
			} 
		} // pis ValObjectIDRef
		/// <summary>
		///		CollObject record identifier.
		/// </summary><value>
		///		Value for CollID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollID
		{
			get
			{
				return this[ Table.ColCollID ];
			} 
			set
			{
				this[ Table.ColCollID ] = value;
			} 
		} // pis ValCollID
		/// <summary>
		///		Reference to Taxon record.
		/// </summary><value>
		///		Value for TaxonID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxonID
		{
			get
			{
				return this[ Table.ColTaxonID ];
			} 
			set
			{
				this[ Table.ColTaxonID ] = value;
			} 
		} // pis ValTaxonID
		/// <summary>
		///		Taxon name.
		/// </summary><value>
		///		Value for TaxonName column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxonName
		{
			get
			{
				return this[ Table.ColTaxonName ];
			} 
			set
			{
				this[ Table.ColTaxonName ] = value;
			} 
		} // pis ValTaxonName
		/// <summary>
		///		Hybrid identification. True for hybrid, false if not.
		/// </summary><value>
		///		Value for Hybrid column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValHybrid
		{
			get
			{
				// The value is returned as an object. A missing value reads as DBNull.Value rather
				// than false, so do not cast it straight to bool.
				return this[ Table.ColHybrid ];
			} 
			set
			{
				this[ Table.ColHybrid ] = value;
			} 
		} // pis ValHybrid
		/// <summary>
		///		Reference to Group record.
		/// </summary><value>
		///		Value for GroupID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupID
		{
			get
			{
				// GroupID and GroupIDParent are stored side by side. No rule here stops a group
				// from naming itself as its parent.
				return this[ Table.ColGroupID ];
			} 
			set
			{
				this[ Table.ColGroupID ] = value;
			} 
		} // pis ValGroupID
		/// <summary>
		///		Reference to parent Group record.
		/// </summary><value>
		///		Value for GroupIDParent column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupIDParent
		{
			get
			{
				return this[ Table.ColGroupIDParent ];
			} 
			set
			{
				this[ Table.ColGroupIDParent ] = value;
			} 
		} // pis ValGroupIDParent
		/// <summary>
		///		Group name.
		/// </summary><value>
		///		Value for GroupName column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupName
		{
			get
			{
				return this[ Table.ColGroupName ];
			} 
			set
			{
				this[ Table.ColGroupName ] = value;
			} 
		} // pis ValGroupName
		/// <summary>
		///		Parent group name.
		/// </summary><value>
		///		Value for GroupNameExParent column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupNameExParent
		{
			get
			{
				return this[ Table.ColGroupNameExParent ];
			} 
			set
			{
				this[ Table.ColGroupNameExParent ] = value;
			} 
		} // pis ValGroupNameExParent
		/// <summary>
		///		Infraspecific group name.
		/// </summary><value>
		///		Value for GroupNameInfra column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupNameInfra
		{
			get
			{
				return this[ Table.ColGroupNameInfra ];
			} 
			set
			{
				this[ Table.ColGroupNameInfra ] = value;
			} 
		} // pis ValGroupNameInfra
		/// <summary>
		///		Group tree.
		/// </summary><value>
		///		Value for GroupTree column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValGroupTree
		{
			get
			{
				return this[ Table.ColGroupTree ];
			} 
			set
			{
				this[ Table.ColGroupTree ] = value;
			} 
		} // pis ValGroupTree
		/// <summary>
		///		Reference to DetType record. Omit for objects for which identification is not applicable.
		/// </summary><value>
		///		Value for DetTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetTypeID
		{
			get
			{
				return this[ Table.ColDetTypeID ];
			} 
			set
			{
				this[ Table.ColDetTypeID ] = value;
			} 
		} // pis ValDetTypeID
		/// <summary>
		///		Accession year.
		/// </summary><value>
		///		Value for AccYear column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccYear
		{
			get
			{
				return this[ Table.ColAccYear ];
			} 
			set
			{
				this[ Table.ColAccYear ] = value;
			} 
		} // pis ValAccYear
		/// <summary>
		///		Local text accession identification. Should always be supplied if an accession number exists.
		///By combining AccessionNo with AccYear and AccStatus (colon used here as a separator), a unique accession identification is obtained. E.g. this can be used as a printed label for seed packet storage. All digits used in the identifier are written out to any position. The &apos;-C&apos; status is not included for consolidation accessions.
		/// </summary><value>
		///		Value for AccNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccNo
		{
			get
			{
				// This value is returned as stored. The parts that make up the accession
				// identification are not combined or checked here, so a change to AccYear or
				// AccStatus does not refresh it.
				return this[ Table.ColAccNo ];
			} 
			set
			{
				this[ Table.ColAccNo ] = value;
			} 
		} // pis ValAccNo
		/// <summary>
		///		All digits are used. If AccYear and ObjectNo are short they are padded with leading zeroes (up to 2+5 digits). A status is not added for consolidation accessions.
		/// </summary><value>
		///		Value for AccNoFull column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccNoFull
		{
			get
			{
				// The padding rule described above is not applied here. Whatever text is assigned
				// is stored unchanged.
				return this[ Table.ColAccNoFull ];
			} 
			set
			{
				this[ Table.ColAccNoFull ] = value;
			} 
		} // pis ValAccNoFull
		/// <summary>
		///		Consolidated text accession identification, added by the system.
		/// </summary><value>
		///		Value for AccNoCons column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccNoCons
		{
			get
			{
				return this[ Table.ColAccNoCons ];
			} 
			set
			{
				this[ Table.ColAccNoCons ] = value;
			} 
		} // pis ValAccNoCons
		/// <summary>
		///		Accession identifier assigned automatically by the system when a new accession is added. Unique for the collection.
		/// </summary><value>
		///		Value for AccUuid column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccUuid
		{
			get
			{
				return this[ Table.ColAccUuid ];
			} 
			set
			{
				this[ Table.ColAccUuid ] = value;
			} 
		} // pis ValAccUuid
		/// <summary>
		///		Reference to AccType record describing type of accession. Required.
		/// </summary><value>
		///		Value for AccTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccTypeID
		{
			get
			{
				// A required value is not enforced by this setter. A missing value is caught only
				// if the column disallows DBNull, or later when the row is saved.
				return this[ Table.ColAccTypeID ];
			} 
			set
			{
				this[ Table.ColAccTypeID ] = value;
			} 
		} // pis ValAccTypeID
		/// <summary>
		///		Reference to Plot record.
		/// </summary><value>
		///		Value for PlotID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlotID
		{
			get
			{
				return this[ Table.ColPlotID ];
			} 
			set
			{
				this[ Table.ColPlotID ] = value;
			} 
		} // pis ValPlotID
		/// <summary>
		///		Reference to Place record, indicating a geographical place where objects have grown in the wild or been brought from a source (like an arboretum). If both LocID and PlotID are supplied the place of the object is assumed to be that of the plot.
		/// </summary><value>
		///		Value for LocID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLocID
		{
			get
			{
				// The precedence of PlotID over LocID is not applied in this accessor. Both values
				// are kept as assigned, so code that resolves the place must apply the rule
				// itself.
				return this[ Table.ColLocID ];
			} 
			set
			{
				this[ Table.ColLocID ] = value;
			} 
		} // pis ValLocID
		/// <summary>
		///		Incoming numerical identifier. May be missing for consolidation acc.
		/// </summary><value>
		///		Value for IncomingNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValIncomingNo
		{
			get
			{
				return this[ Table.ColIncomingNo ];
			} 
			set
			{
				this[ Table.ColIncomingNo ] = value;
			} 
		} // pis ValIncomingNo
		/// <summary>
		///		Reference to Contact record, indicating source of origin.
		/// </summary><value>
		///		Value for ContactID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValContactID
		{
			get
			{
				return this[ Table.ColContactID ];
			} 
			set
			{
				this[ Table.ColContactID ] = value;
			} 
		} // pis ValContactID
		/// <summary>
		///		Name of origin of the accession. E.g. arboretum.
		/// </summary><value>
		///		Value for OriginName column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValOriginName
		{
			get
			{
				return this[ Table.ColOriginName ];
			} 
			set
			{
				this[ Table.ColOriginName ] = value;
			} 
		} // pis ValOriginName
		/// <summary>
		///		Reference source for the original collection or accession.
		/// </summary><value>
		///		Value for OriginRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValOriginRef
		{
			get
			{
				return this[ Table.ColOriginRef ];
			} 
			set
			{
				this[ Table.ColOriginRef ] = value;
			} 
		} // pis ValOriginRef
		/// <summary>
		///		Reference to DonorType record.
		/// </summary><value>
		///		Value for DonorTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDonorTypeID
		{
			get
			{
				return this[ Table.ColDonorTypeID ];
			} 
			set
			{
				this[ Table.ColDonorTypeID ] = value;
			} 
		} // pis ValDonorTypeID
		/// <summary>
		///		Reference to Project record.
		/// </summary><value>
		///		Value for ProjectID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValProjectID
		{
			get
			{
				return this[ Table.ColProjectID ];
			} 
			set
			{
				this[ Table.ColProjectID ] = value;
			} 
		} // pis ValProjectID
		/// <summary>
		///		Accession number at origin.
		/// </summary><value>
		///		Value for PopNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPopNo
		{
			get
			{
				return this[ Table.ColPopNo ];
			} 
			set
			{
				this[ Table.ColPopNo ] = value;
			} 
		} // pis ValPopNo
		/// <summary>
		///		Special origin number
		/// </summary><value>
		///		Value for PopSpecNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPopSpecNo
		{
			get
			{
				return this[ Table.ColPopSpecNo ];
			} 
			set
			{
				this[ Table.ColPopSpecNo ] = value;
			} 
		} // pis ValPopSpecNo
		/// <summary>
		///		Reference to CollTeam record. Required if collector is not supplied.
		/// </summary><value>
		///		Value for CollTeamID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollTeamID
		{
			get
			{
				// The rule that either CollTeamID or Collector is present is not checked here.
				// Writing DBNull to both is accepted by this setter.
				return this[ Table.ColCollTeamID ];
			} 
			set
			{
				this[ Table.ColCollTeamID ] = value;
			} 
		} // pis ValCollTeamID
		/// <summary>
		///		Name of collector or originator. Required if CollTeamID is not supplied.
		/// </summary><value>
		///		Value for Collector column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollector
		{
			get
			{
				return this[ Table.ColCollector ];
			} 
			set
			{
				this[ Table.ColCollector ] = value;
			} 
		} // pis ValCollector
		/// <summary>
		///		Number given by collector.
		/// </summary><value>
		///		Value for CollNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollNo
		{
			get
			{
				return this[ Table.ColCollNo ];
			} 
			set
			{
				this[ Table.ColCollNo ] = value;
			} 
		} // pis ValCollNo
		/// <summary>
		///		Date of collection or planting
		/// </summary><value>
		///		Value for CollDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollDate
		{
			get
			{
				return this[ Table.ColCollDate ];
			} 
			set
			{
				this[ Table.ColCollDate ] = value;
			} 
		} // pis ValCollDate
		/// <summary>
		///		End date of collection or planting. Used when range of dates is given. If CollDateEnd is given CollDate contains begin date.
		/// </summary><value>
		///		Value for CollDateEnd column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollDateEnd
		{
			get
			{
				// The order of CollDate and CollDateEnd is not checked. An end date earlier than
				// the begin date is stored as given.
				return this[ Table.ColCollDateEnd ];
			} 
			set
			{
				this[ Table.ColCollDateEnd ] = value;
			} 
		} // pis ValCollDateEnd
		/// <summary>
		///		Reference to CollMethod (collection method) record.
		/// </summary><value>
		///		Value for CollMethodID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCollMethodID
		{
			get
			{
				return this[ Table.ColCollMethodID ];
			} 
			set
			{
				this[ Table.ColCollMethodID ] = value;
			} 
		} // pis ValCollMethodID
		/// <summary>
		///		Reference to Individual record if the accession arrives as a tissue sample from an individual tree.
		/// </summary><value>
		///		Value for IndividualId column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValIndividualId
		{
			get
			{
				return this[ Table.ColIndividualId ];
			} 
			set
			{
				this[ Table.ColIndividualId ] = value;
			} 
		} // pis ValIndividualId
		/// <summary>
		///		If the collection has been orginated by a third party, he/she can be referenced with this column.
		/// </summary><value>
		///		Value for RefPersInit column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRefPersInit
		{
			get
			{
				return this[ Table.ColRefPersInit ];
			} 
			set
			{
				this[ Table.ColRefPersInit ] = value;
			} 
		} // pis ValRefPersInit
		/// <summary>
		///		Provenance. Required.
		/// </summary><value>
		///		Value for ProvenanceID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValProvenanceID
		{
			get
			{
				return this[ Table.ColProvenanceID ];
			} 
			set
			{
				this[ Table.ColProvenanceID ] = value;
			} 
		} // pis ValProvenanceID
		/// <summary>
		///		Reference to PropHist (propagation history) record.
		/// </summary><value>
		///		Value for PropHistID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPropHistID
		{
			get
			{
				return this[ Table.ColPropHistID ];
			} 
			set
			{
				this[ Table.ColPropHistID ] = value;
			} 
		} // pis ValPropHistID
		/// <summary>
		///		Reference to MatType record indicating morhology of plant material.
		/// </summary><value>
		///		Value for MatTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValMatTypeID
		{
			get
			{
				return this[ Table.ColMatTypeID ];
			} 
			set
			{
				this[ Table.ColMatTypeID ] = value;
			} 
		} // pis ValMatTypeID
		/// <summary>
		///		Ipen number for seed packages.
		/// </summary><value>
		///		Value for IpenNumber column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValIpenNumber
		{
			get
			{
				return this[ Table.ColIpenNumber ];
			} 
			set
			{
				this[ Table.ColIpenNumber ] = value;
			} 
		} // pis ValIpenNumber
		/// <summary>
		///		External reference for the accession.
		/// </summary><value>
		///		Value for ReceivedRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValReceivedRef
		{
			get
			{
				return this[ Table.ColReceivedRef ];
			} 
			set
			{
				this[ Table.ColReceivedRef ] = value;
			} 
		} // pis ValReceivedRef
		/// <summary>
		///		Received date for the accession.
		/// </summary><value>
		///		Value for ReceivedDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValReceivedDate
		{
			get
			{
				return this[ Table.ColReceivedDate ];
			} 
			set
			{
				this[ Table.ColReceivedDate ] = value;
			} 
		} // pis ValReceivedDate
		/// <summary>
		///		Purpose for the received accession.
		/// </summary><value>
		///		Value for Purpose column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPurpose
		{
			get
			{
				return this[ Table.ColPurpose ];
			} 
			set
			{
				this[ Table.ColPurpose ] = value;
			} 
		} // pis ValPurpose
		/// <summary>
		///		Reference to LifeStage record. (Age, preferred)
		/// </summary><value>
		///		Value for LifeStageID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLifeStageID
		{
			get
			{
				return this[ Table.ColLifeStageID ];
			} 
			set
			{
				this[ Table.ColLifeStageID ] = value;
			} 
		} // pis ValLifeStageID
		/// <summary>
		///		Reference to Age record. (Development state, obsolete)
		/// </summary><value>
		///		Value for AgeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAgeID
		{
			get
			{
				return this[ Table.ColAgeID ];
			} 
			set
			{
				this[ Table.ColAgeID ] = value;
			} 
		} // pis ValAgeID
		/// <summary>
		///		Reference to SexType record.
		/// </summary><value>
		///		Value for SexTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValSexTypeID
		{
			get
			{
				return this[ Table.ColSexTypeID ];
			} 
			set
			{
				this[ Table.ColSexTypeID ] = value;
			} 
		} // pis ValSexTypeID
		/// <summary>
		///		A number of items may form an external material, e.g. 200g seeds forming a seed lot.
		/// </summary><value>
		///		Value for ExternalMat column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValExternalMat
		{
			get
			{
				return this[ Table.ColExternalMat ];
			} 
			set
			{
				this[ Table.ColExternalMat ] = value;
			} 
		} // pis ValExternalMat
		/// <summary>
		///		Reference to SexType record for item.
		/// </summary><value>
		///		Value for ItemSexTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemSexTypeID
		{
			get
			{
				return this[ Table.ColItemSexTypeID ];
			} 
			set
			{
				this[ Table.ColItemSexTypeID ] = value;
			} 
		} // pis ValItemSexTypeID
		/// <summary>
		///		Continent code.
		/// </summary><value>
		///		Value for ContinentCode column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValContinentCode
		{
			get
			{
				return this[ Table.ColContinentCode ];
			} 
			set
			{
				this[ Table.ColContinentCode ] = value;
			} 
		} // pis ValContinentCode
		/// <summary>
		///		Country code indicating the country of origin. May be missing for ocean plants, etc.
		/// </summary><value>
		///		Value for CountryCode column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCountryCode
		{
			get
			{
				return this[ Table.ColCountryCode ];
			} 
			set
			{
				this[ Table.ColCountryCode ] = value;
			} 
		} // pis ValCountryCode
		/// <summary>
		///		Reference to Ocean record. Currently obsolete.
		/// </summary><value>
		///		Value for OceanID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValOceanID
		{
			get
			{
				return this[ Table.ColOceanID ];
			} 
			set
			{
				this[ Table.ColOceanID ] = value;
			} 
		} // pis ValOceanID
		/// <summary>
		///		Ocean code. Currently obsolete.
		/// </summary><value>
		///		Value for OceanCode column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValOceanCode
		{
			get
			{
				return this[ Table.ColOceanCode ];
			} 
			set
			{
				this[ Table.ColOceanCode ] = value;
			} 
		} // pis ValOceanCode
		/// <summary>
		///		District/town/borough of the geographical place.
		/// </summary><value>
		///		Value for Div1Name column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDiv1Name
		{
			get
			{
				return this[ Table.ColDiv1Name ];
			} 
			set
			{
				this[ Table.ColDiv1Name ] = value;
			} 
		} // pis ValDiv1Name
		/// <summary>
		///		Subunit of district in a hierarchy.
		/// </summary><value>
		///		Value for Div2Name column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDiv2Name
		{
			get
			{
				return this[ Table.ColDiv2Name ] ;
			} 
			set
			{
				this[ Table.ColDiv2Name ]  = value;
			} 
		} // pis ValDiv2Name
		/// <summary>
		///		Text describing the the locality of the place, E.g. a name of a mountain.
		/// </summary><value>
		///		Value for Locality column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLocality
		{
			get
			{
				return this[ Table.ColLocality ];
			} 
			set
			{
				this[ Table.ColLocality ] = value;
			} 
		} // pis ValLocality
		/// <summary>
		///		External reference to a place, typically a location and a number assigned by customer.
		/// </summary><value>
		///		Value for LocExtRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLocExtRef
		{
			get
			{
				return this[ Table.ColLocExtRef ];
			} 
			set
			{
				this[ Table.ColLocExtRef ] = value;
			} 
		} // pis ValLocExtRef
		/// <summary>
		///		The place&apos;s geographical latitude in decimal degrees.
		/// </summary><value>
		///		Value for LocCoordLatDD column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLocCoordLatDD
		{
			get
			{
				// The latitude is stored without a range check. A value outside -90 to 90 degrees
				// is accepted unless the column definition rejects it.
				return this[ Table.ColLocCoordLatDD ];
			} 
			set
			{
				this[ Table.ColLocCoordLatDD ] = value;
			} 
		} // pis ValLocCoordLatDD
		/// <summary>
		///		The place&apos;s geographical longitude in decimal degrees.
		/// </summary><value>
		///		Value for LocCoordLongDD column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLocCoordLongDD
		{
			get
			{
				// The longitude is stored without a range check. A value outside -180 to 180
				// degrees is accepted unless the column definition rejects it.
				return this[ Table.ColLocCoordLongDD ];
			} 
			set
			{
				this[ Table.ColLocCoordLongDD ] = value;
			} 
		} // pis ValLocCoordLongDD
		/// <summary>
		///		Reference to LifeForm record describing life form of plant. E.g. evergreen tree.
		/// </summary><value>
		///		Value for LifeFormID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLifeFormID
		{
			get
			{
				return this[ Table.ColLifeFormID ];
			} 
			set
			{
				this[ Table.ColLifeFormID ] = value;
			} 
		} // pis ValLifeFormID
		/// <summary>
		///		Reference to Hardiness record.
		/// </summary><value>
		///		Value for HardinessID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValHardinessID
		{
			get
			{
				return this[ Table.ColHardinessID ];
			} 
			set
			{
				this[ Table.ColHardinessID ] = value;
			} 
		} // pis ValHardinessID
		/// <summary>
		///		Reference to global RLC record.
		/// </summary><value>
		///		Value for RedListGlobID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRedListGlobID
		{
			get
			{
				return this[ Table.ColRedListGlobID ];
			} 
			set
			{
				this[ Table.ColRedListGlobID ] = value;
			} 
		} // pis ValRedListGlobID
		/// <summary>
		///		Reference to regional RLC record.
		/// </summary><value>
		///		Value for RedListRegID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRedListRegID
		{
			get
			{
				return this[ Table.ColRedListRegID ];
			} 
			set
			{
				this[ Table.ColRedListRegID ] = value;
			} 
		} // pis ValRedListRegID
		/// <summary>
		///		Reference to national RLC record.
		/// </summary><value>
		///		Value for RedListNatID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRedListNatID
		{
			get
			{
				return this[ Table.ColRedListNatID ];
			} 
			set
			{
				this[ Table.ColRedListNatID ] = value;
			} 
		} // pis ValRedListNatID
		/// <summary>
		///		Reference to regional black list record.
		/// </summary><value>
		///		Value for BlackListRegID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValBlackListRegID
		{
			get
			{
				return this[ Table.ColBlackListRegID ];
			} 
			set
			{
				this[ Table.ColBlackListRegID ] = value;
			} 
		} // pis ValBlackListRegID
		/// <summary>
		///		Reference to CitesCat record.
		/// </summary><value>
		///		Value for CitesCatID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCitesCatID
		{
			get
			{
				return this[ Table.ColCitesCatID ];
			} 
			set
			{
				this[ Table.ColCitesCatID ] = value;
			} 
		} // pis ValCitesCatID
		/// <summary>
		///		Distribution map for a taxon.
		/// </summary><value>
		///		Value for Distribution column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDistribution
		{
			get
			{
				return this[ Table.ColDistribution ];
			} 
			set
			{
				this[ Table.ColDistribution ] = value;
			} 
		} // pis ValDistribution
		/// <summary>
		///		Provisional taxon, not validated yet. True for provisional taxa, false if not.
		/// </summary><value>
		///		Value for Provisional column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValProvisional
		{
			get
			{
				return this[ Table.ColProvisional ];
			} 
			set
			{
				this[ Table.ColProvisional ] = value;
			} 
		} // pis ValProvisional
		/// <summary>
		///		Used for manual keywords. An alternative id for rare specific taxa decided by the user, e.g. &apos;PBM5F&apos;.
		/// </summary><value>
		///		Value for TaxonKeyWord column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxonKeyWord
		{
			get
			{
				return this[ Table.ColTaxonKeyWord ];
			} 
			set
			{
				this[ Table.ColTaxonKeyWord ] = value;
			} 
		} // pis ValTaxonKeyWord
		/// <summary>
		///		Item record identifier.
		/// </summary><value>
		///		Value for ItemID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemID
		{
			get
			{
				return this[ Table.ColItemID ];
			} 
			set
			{
				this[ Table.ColItemID ] = value;
			} 
		} // pis ValItemID
		/// <summary>
		///		Reference to the primary item (only for context item).
		/// </summary><value>
		///		Value for ItemIDMain column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemIDMain
		{
			get
			{
				return this[ Table.ColItemIDMain ];
			} 
			set
			{
				this[ Table.ColItemIDMain ] = value;
			} 
		} // pis ValItemIDMain
		/// <summary>
		///		True for the main item, false if not (only for context item).
		/// </summary><value>
		///		Value for IsCurrent column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValIsCurrent
		{
			get
			{
				return this[ Table.ColIsCurrent ];
			} 
			set
			{
				this[ Table.ColIsCurrent ] = value;
			} 
		} // pis ValIsCurrent
		/// <summary>
		///		Reference to ItemType record.
		/// </summary><value>
		///		Value for ItemTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemTypeID
		{
			get
			{
				return this[ Table.ColItemTypeID ];
			} 
			set
			{
				this[ Table.ColItemTypeID ] = value;
			} 
		} // pis ValItemTypeID
		/// <summary>
		///		Herbarium-Number.
		/// </summary><value>
		///		Value for ItemNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemNo
		{
			get
			{
				return this[ Table.ColItemNo ];
			} 
			set
			{
				this[ Table.ColItemNo ] = value;
			} 
		} // pis ValItemNo
		/// <summary>
		///		Text accession identification, mostly coincides with AccNo. In one case AccYear is padded with zero to get 4 digits. All digits are used in all cases. This column may be obsolete.
		/// </summary><value>
		///		Value for ItemAccNoFull column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemAccNoFull
		{
			get
			{
				return this[ Table.ColItemAccNoFull ];
			} 
			set
			{
				this[ Table.ColItemAccNoFull ] = value;
			} 
		} // pis ValItemAccNoFull
		/// <summary>
		///		Item identifier assigned automatically by the system when a new item is added. Unique for the collection.
		/// </summary><value>
		///		Value for ItemUuid column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemUuid
		{
			get
			{
				return this[ Table.ColItemUuid ];
			} 
			set
			{
				this[ Table.ColItemUuid ] = value;
			} 
		} // pis ValItemUuid
		/// <summary>
		///		The place&apos;s geographical latitude in decimal degrees.
		///Overridden if there is a reference to a plot.
		/// </summary><value>
		///		Value for ItemCoordLatDD column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemCoordLatDD
		{
			get
			{
				// The plot override described above is not applied when this value is read. The
				// stored item coordinate is returned even when a plot is referenced.
				return this[ Table.ColItemCoordLatDD ];
			} 
			set
			{
				this[ Table.ColItemCoordLatDD ] = value;
			} 
		} // pis ValItemCoordLatDD
		/// <summary>
		///		The place&apos;s geographical longitude in decimal degrees.
		///Overridden if there is a reference to a plot.
		/// </summary><value>
		///		Value for ItemCoordLongDD column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemCoordLongDD
		{
			get
			{
				return this[ Table.ColItemCoordLongDD ];
			} 
			set
			{
				this[ Table.ColItemCoordLongDD ] = value;
			} 
		} // pis ValItemCoordLongDD
		/// <summary>
		///		Reference to context item (defined only if item is a context item, all other fields undefined).
		/// </summary><value>
		///		Value for ItemIDRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemIDRef
		{
			get
			{
				// A row that holds a context reference still exposes every other accessor. Those
				// values are not cleared or guarded when this one is set.
				return this[ Table.ColItemIDRef ];
			} 
			set
			{
				this[ Table.ColItemIDRef ] = value;
			} 
		} // pis ValItemIDRef
		/// <summary>
		///		Reference to place record, place of item (lower priority than LocID of Accession).
		/// </summary><value>
		///		Value for PlaceID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceID
		{
			get
			{
				// This item-level place is returned even when the accession's LocID takes
				// priority. The priority is not applied here.
				return this[ Table.ColPlaceID ];
			} 
			set
			{
				this[ Table.ColPlaceID ] = value;
			} 
		} // pis ValPlaceID
		/// <summary>
		///		Free position description relative to an external map.
		///E.g. &apos;2-5&apos;. For digital maps the value of this column may reference another service which
		///can handle this information.
		/// </summary><value>
		///		Value for PlaceRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceRef
		{
			get
			{
				return this[ Table.ColPlaceRef ];
			} 
			set
			{
				this[ Table.ColPlaceRef ] = value;
			} 
		} // pis ValPlaceRef
		/// <summary>
		///		A sub reference to the PlaceRef, e.g. a position or floor located inside another &apos;PlaceRef&apos;.
		///E.g. &apos;Roof floor&apos;.
		/// </summary><value>
		///		Value for PlaceSubRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceSubRef
		{
			get
			{
				return this[ Table.ColPlaceSubRef ];
			} 
			set
			{
				this[ Table.ColPlaceSubRef ] = value;
			} 
		} // pis ValPlaceSubRef
		/// <summary>
		///		Description of position in a place.
		/// </summary><value>
		///		Value for PlaceComment column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceComment
		{
			get
			{
				return this[ Table.ColPlaceComment ];
			} 
			set
			{
				this[ Table.ColPlaceComment ] = value;
			} 
		} // pis ValPlaceComment
		/// <summary>
		///		Reference to Status record.
		/// </summary><value>
		///		Value for StatusID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusID
		{
			get
			{
				return this[ Table.ColStatusID ];
			} 
			set
			{
				this[ Table.ColStatusID ] = value;
			} 
		} // pis ValStatusID
		/// <summary>
		///		Date when quality description was made.
		/// </summary><value>
		///		Value for StatusDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusDate
		{
			get
			{
				return this[ Table.ColStatusDate ];
			} 
			set
			{
				this[ Table.ColStatusDate ] = value;
			} 
		} // pis ValStatusDate
		/// <summary>
		///		Person who made a quality decription.
		/// </summary><value>
		///		Value for StatusPerson column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusPerson
		{
			get
			{
				return this[ Table.ColStatusPerson ];
			} 
			set
			{
				this[ Table.ColStatusPerson ] = value;
			} 
		} // pis ValStatusPerson
		/// <summary>
		///		A longer text description of the status assessment.
		/// </summary><value>
		///		Value for StatusComment column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusComment
		{
			get
			{
				return this[ Table.ColStatusComment ];
			} 
			set
			{
				this[ Table.ColStatusComment ] = value;
			} 
		} // pis ValStatusComment
		/// <summary>
		///		Symbolic text description of condition of item, e.g. state, quality.
		/// </summary><value>
		///		Value for Condition column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCondition
		{
			get
			{
				return this[ Table.ColCondition ];
			} 
			set
			{
				this[ Table.ColCondition ] = value;
			} 
		} // pis ValCondition
		/// <summary>
		///		Number of specimens. Used for item being non-material.
		/// </summary><value>
		///		Value for ItemSpecCount column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemSpecCount
		{
			get
			{
				return this[ Table.ColItemSpecCount ];
			} 
			set
			{
				this[ Table.ColItemSpecCount ] = value;
			} 
		} // pis ValItemSpecCount
		/// <summary>
		///		Reference to PrepType record.
		/// </summary><value>
		///		Value for PrepTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPrepTypeID
		{
			get
			{
				return this[ Table.ColPrepTypeID ];
			} 
			set
			{
				this[ Table.ColPrepTypeID ] = value;
			} 
		} // pis ValPrepTypeID
		/// <summary>
		///		Reference to PrepTreatment record.
		/// </summary><value>
		///		Value for PrepTreatmentID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPrepTreatmentID
		{
			get
			{
				return this[ Table.ColPrepTreatmentID ];
			} 
			set
			{
				this[ Table.ColPrepTreatmentID ] = value;
			} 
		} // pis ValPrepTreatmentID
		/// <summary>
		///		Separate from PrepTreament.
		/// </summary><value>
		///		Value for PrepQuality column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPrepQuality
		{
			get
			{
				return this[ Table.ColPrepQuality ];
			} 
			set
			{
				this[ Table.ColPrepQuality ] = value;
			} 
		} // pis ValPrepQuality
		/// <summary>
		///		Obsolete. Included for compatibility with ARC-96.
		/// </summary><value>
		///		Value for PropNeedDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPropNeedDate
		{
			get
			{
				return this[ Table.ColPropNeedDate ];
			} 
			set
			{
				this[ Table.ColPropNeedDate ] = value;
			} 
		} // pis ValPropNeedDate
		/// <summary>
		///		Reference to StoreContainer record.
		/// </summary><value>
		///		Value for StoreContainerID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStoreContainerID
		{
			get
			{
				return this[ Table.ColStoreContainerID ];
			} 
			set
			{
				this[ Table.ColStoreContainerID ] = value;
			} 
		} // pis ValStoreContainerID
		/// <summary>
		///		Reference to StoreMedium record of medium.
		/// </summary><value>
		///		Value for StoreMediumID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStoreMediumID
		{
			get
			{
				return this[ Table.ColStoreMediumID ];
			} 
			set
			{
				this[ Table.ColStoreMediumID ] = value;
			} 
		} // pis ValStoreMediumID
		/// <summary>
		///		An alternative storage number which not is unique for the collection. E.g. used by external customers.
		/// </summary><value>
		///		Value for StorageNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStorageNo
		{
			get
			{
				return this[ Table.ColStorageNo ];
			} 
			set
			{
				this[ Table.ColStorageNo ] = value;
			} 
		} // pis ValStorageNo
		/// <summary>
		///		Date of registration.
		/// </summary><value>
		///		Value for CreatedDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCreatedDate
		{
			get
			{
				return this[ Table.ColCreatedDate ];
			} 
			set
			{
				this[ Table.ColCreatedDate ] = value;
			} 
		} // pis ValCreatedDate
		/// <summary>
		///		Person responsible for registration.
		/// </summary><value>
		///		Value for CreatedPerson column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCreatedPerson
		{
			get
			{
				return this[ Table.ColCreatedPerson ];
			} 
			set
			{
				this[ Table.ColCreatedPerson ] = value;
			} 
		} // pis ValCreatedPerson
		/// <summary>
		///		Reference to TypeSpec record.
		/// </summary><value>
		///		Value for TypeSpecID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTypeSpecID
		{
			get
			{
				return this[ Table.ColTypeSpecID ];
			} 
			set
			{
				this[ Table.ColTypeSpecID ] = value;
			} 
		} // pis ValTypeSpecID
		/// <summary>
		///		Reference to LabelType record (first, main label).
		/// </summary><value>
		///		Value for LabelTypeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelTypeID
		{
			get
			{
				return this[ Table.ColLabelTypeID ];
			} 
			set
			{
				this[ Table.ColLabelTypeID ] = value;
			} 
		} // pis ValLabelTypeID
		/// <summary>
		///		Sum of labels for LabelTypeID.
		/// </summary><value>
		///		Value for LabelStatusID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelStatusID
		{
			get
			{
				return this[ Table.ColLabelStatusID ];
			} 
			set
			{
				this[ Table.ColLabelStatusID ] = value;
			} 
		} // pis ValLabelStatusID
		/// <summary>
		///		Number of labels.
		/// </summary><value>
		///		Value for LabelCount column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelCount
		{
			get
			{
				// The count is stored as given. Negative or zero counts are not rejected here.
				return this[ Table.ColLabelCount ];
			} 
			set
			{
				this[ Table.ColLabelCount ] = value;
			} 
		} // pis ValLabelCount
		/// <summary>
		///		Reference to LabelType record (second label).
		/// </summary><value>
		///		Value for LabelTypeID2 column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelTypeID2
		{
			get
			{
				return this[ Table.ColLabelTypeID2 ];
			} 
			set
			{
				this[ Table.ColLabelTypeID2 ] = value;
			} 
		} // pis ValLabelTypeID2
		/// <summary>
		///		Sum of labels for LabelTypeID2.
		/// </summary><value>
		///		Value for LabelStatusID2 column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelStatusID2
		{
			get
			{
				return this[ Table.ColLabelStatusID2 ];
			} 
			set
			{
				this[ Table.ColLabelStatusID2 ] = value;
			} 
		} // pis ValLabelStatusID2
		/// <summary>
		///		Number of labels.
		/// </summary><value>
		///		Value for LabelCount2 column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValLabelCount2
		{
			get
			{
				return this[ Table.ColLabelCount2 ];
			} 
			set
			{
				this[ Table.ColLabelCount2 ] = value;
			} 
		} // pis ValLabelCount2
		/// <summary>
		///		Text/code according to exsiccata convention or other rule set to create a short label.
		/// </summary><value>
		///		Value for ItemConsNo column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemConsNo
		{
			get
			{
				return this[ Table.ColItemConsNo ];
			} 
			set
			{
				this[ Table.ColItemConsNo ] = value;
			} 
		} // pis ValItemConsNo
		/// <summary>
		///		Text/code according to exsiccata convention or other rule set to create a short label for duplicates.
		/// </summary><value>
		///		Value for ItemConsNo2 column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemConsNo2
		{
			get
			{
				return this[ Table.ColItemConsNo2 ];
			} 
			set
			{
				this[ Table.ColItemConsNo2 ] = value;
			} 
		} // pis ValItemConsNo2
		/// <summary>
		///		External (customer provided) reference.
		/// </summary><value>
		///		Value for ExternalRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValExternalRef
		{
			get
			{
				return this[ Table.ColExternalRef ];
			} 
			set
			{
				this[ Table.ColExternalRef ] = value;
			} 
		} // pis ValExternalRef
		/// <summary>
		///		Internal comment field.
		/// </summary><value>
		///		Value for ItemComment column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemComment
		{
			get
			{
				return this[ Table.ColItemComment ];
			} 
			set
			{
				this[ Table.ColItemComment ] = value;
			} 
		} // pis ValItemComment
		/// <summary>
		///		Place code as received from Content Service. It may be of different kind, e.g. national grid (a number).
		/// </summary><value>
		///		Value for PlaceCode column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceCode
		{
			get
			{
				return this[ Table.ColPlaceCode ];
			} 
			set
			{
				this[ Table.ColPlaceCode ] = value;
			} 
		} // pis ValPlaceCode
		/// <summary>
		///		Contains the hierarchical tree path consisting of place name sequence like country/district/subdivision.
		/// </summary><value>
		///		Value for PlaceCodeTree column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceCodeTree
		{
			get
			{
				return this[ Table.ColPlaceCodeTree ];
			} 
			set
			{
				this[ Table.ColPlaceCodeTree ] = value;
			} 
		} // pis ValPlaceCodeTree
		/// <summary>
		///		Name of a place.
		/// </summary><value>
		///		Value for PlaceName column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPlaceName
		{
			get
			{
				return this[ Table.ColPlaceName ];
			} 
			set
			{
				this[ Table.ColPlaceName ] = value;
			} 
		} // pis ValPlaceName
		/// <summary>
		///		An executable reference to a map image using http. Must contain an embedded OBJID parameter to obtain the state for this record.
		/// </summary><value>
		///		Value for MapRef column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValMapRef
		{
			get
			{
				return this[ Table.ColMapRef ];
			} 
			set
			{
				this[ Table.ColMapRef ] = value;
			} 
		} // pis ValMapRef
		/// <summary>
		///		Record type parameter supplied by sender of data.
		/// </summary><value>
		///		Value for StatusType column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusType
		{
			get
			{
				return this[ Table.ColStatusType ];
			} 
			set
			{
				this[ Table.ColStatusType ] = value;
			} 
		} // pis ValStatusType
		/// <summary>
		///		A character sequence indicating primarily the record type.
		/// </summary><value>
		///		Value for StatusContext column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValStatusContext
		{
			get
			{
				return this[ Table.ColStatusContext ];
			} 
			set
			{
				this[ Table.ColStatusContext ] = value;
			} 
		} // pis ValStatusContext
		/// <summary>
		///		Image identifier assigned automatically by the system when a new image is added. Unique for the collection image context.
		/// </summary><value>
		///		Value for ImageID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValImageID
		{
			get
			{
				return this[ Table.ColImageID ];
			} 
			set
			{
				this[ Table.ColImageID ] = value;
			} 
		} // pis ValImageID
		/// <summary>
		///		Person who supplied the original image to the server.
		/// </summary><value>
		///		Value for Provider column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValProvider
		{
			get
			{
				return this[ Table.ColProvider ];
			} 
			set
			{
				this[ Table.ColProvider ] = value;
			} 
		} // pis ValProvider
		/// <summary>
		///		Rank in a context, with the lowest number being the highest rank.
		/// </summary><value>
		///		Value for ImageRank column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValImageRank
		{
			get
			{
				// Sorting by rank must be ascending to put the highest-ranked image first. DBNull
				// sorts before numbers in DataView ordering.
				return this[ Table.ColImageRank ];
			} 
			set
			{
				this[ Table.ColImageRank ] = value;
			} 
		} // pis ValImageRank
		/// <summary>
		///		Date when image was registered.
		/// </summary><value>
		///		Value for ImageRegDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValImageRegDate
		{
			get
			{
				return this[ Table.ColImageRegDate ];
			} 
			set
			{
				this[ Table.ColImageRegDate ] = value;
			} 
		} // pis ValImageRegDate
		/// <summary>
		///		Reference to DetTeam record. Required if DetPerson is not supplied.
		/// </summary><value>
		///		Value for DetTeamID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetTeamID
		{
			get
			{
				// The rule that either DetTeamID or DetPerson is present is not checked here.
				return this[ Table.ColDetTeamID ];
			} 
			set
			{
				this[ Table.ColDetTeamID ] = value;
			} 
		} // pis ValDetTeamID
		/// <summary>
		///		Name of person who performed identification.
		/// </summary><value>
		///		Value for DetPerson column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetPerson
		{
			get
			{
				return this[ Table.ColDetPerson ];
			} 
			set
			{
				this[ Table.ColDetPerson ] = value;
			} 
		} // pis ValDetPerson
		/// <summary>
		///		Date of determination (identification).
		///Use 12 noon when the time is unknown.
		/// </summary><value>
		///		Value for DetDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetDate
		{
			get
			{
				// The noon convention for an unknown time is not applied by the setter. A
				// date-only value therefore keeps midnight unless the caller sets noon.
				return this[ Table.ColDetDate ];
			} 
			set
			{
				this[ Table.ColDetDate ] = value;
			} 
		} // pis ValDetDate
		/// <summary>
		///		Reference to DetLevel record indicating type of identification.
		/// </summary><value>
		///		Value for DetLevelID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetLevelID
		{
			get
			{
				return this[ Table.ColDetLevelID ];
			} 
			set
			{
				this[ Table.ColDetLevelID ] = value;
			} 
		} // pis ValDetLevelID
		/// <summary>
		///		Free text describing depth of identification for taxa that could not be accurately identified. May also describe identification used by a indentification team.
		/// </summary><value>
		///		Value for DetReceivedAs column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetReceivedAs
		{
			get
			{
				return this[ Table.ColDetReceivedAs ];
			} 
			set
			{
				this[ Table.ColDetReceivedAs ] = value;
			} 
		} // pis ValDetReceivedAs
		/// <summary>
		///		Text comment describing an identification.
		/// </summary><value>
		///		Value for DetComment column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValDetComment
		{
			get
			{
				return this[ Table.ColDetComment ];
			} 
			set
			{
				this[ Table.ColDetComment ] = value;
			} 
		} // pis ValDetComment
		/// <summary>
		///		Comment field about Accession.
		/// </summary><value>
		///		Value for Comment column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValComment
		{
			get
			{
				return this[ Table.ColComment ];
			} 
			set
			{
				this[ Table.ColComment ] = value;
			} 
		} // pis ValComment
		/// <summary>
		///		Reference to TaxRestrict record.
		/// </summary><value>
		///		Value for TaxRestrictID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxRestrictID
		{
			get
			{
				return this[ Table.ColTaxRestrictID ];
			} 
			set
			{
				this[ Table.ColTaxRestrictID ] = value;
			} 
		} // pis ValTaxRestrictID
		/// <summary>
		///		Restriction here when using primary data of the record.
		/// </summary><value>
		///		Value for TaxUsage column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxUsage
		{
			get
			{
				return this[ Table.ColTaxUsage ];
			} 
			set
			{
				this[ Table.ColTaxUsage ] = value;
			} 
		} // pis ValTaxUsage
		/// <summary>
		///		Restriction here when publishing any data of the record.
		/// </summary><value>
		///		Value for TaxPublish column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValTaxPublish
		{
			get
			{
				return this[ Table.ColTaxPublish ];
			} 
			set
			{
				this[ Table.ColTaxPublish ] = value;
			} 
		} // pis ValTaxPublish
		/// <summary>
		///		Reference to AccRestrict record.
		/// </summary><value>
		///		Value for AccRestrictID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccRestrictID
		{
			get
			{
				return this[ Table.ColAccRestrictID ];
			} 
			set
			{
				this[ Table.ColAccRestrictID ] = value;
			} 
		} // pis ValAccRestrictID
		/// <summary>
		///		Restriction here when using primary data of the record.
		/// </summary><value>
		///		Value for AccUsage column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccUsage
		{
			get
			{
				return this[ Table.ColAccUsage ];
			} 
			set
			{
				this[ Table.ColAccUsage ] = value;
			} 
		} // pis ValAccUsage
		/// <summary>
		///		Restriction here when publishing any data of the record.
		/// </summary><value>
		///		Value for AccPublish column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValAccPublish
		{
			get
			{
				return this[ Table.ColAccPublish ];
			} 
			set
			{
				this[ Table.ColAccPublish ] = value;
			} 
		} // pis ValAccPublish
		/// <summary>
		///		Reference to ItemRestrict record.
		/// </summary><value>
		///		Value for ItemRestrictID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemRestrictID
		{
			get
			{
				return this[ Table.ColItemRestrictID ];
			} 
			set
			{
				this[ Table.ColItemRestrictID ] = value;
			} 
		} // pis ValItemRestrictID
		/// <summary>
		///		Restriction here when using primary data of the record.
		/// </summary><value>
		///		Value for ItemUsage column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemUsage
		{
			get
			{
				return this[ Table.ColItemUsage ];
			} 
			set
			{
				this[ Table.ColItemUsage ] = value;
			} 
		} // pis ValItemUsage
		/// <summary>
		///		Restriction here when publishing any data of the record.
		/// </summary><value>
		///		Value for ItemPublish column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemPublish
		{
			get
			{
				return this[ Table.ColItemPublish ];
			} 
			set
			{
				this[ Table.ColItemPublish ] = value;
			} 
		} // pis ValItemPublish
		/// <summary>
		///		Reference to Event record.
		/// </summary><value>
		///		Value for EventID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValEventID
		{
			get
			{
				return this[ Table.ColEventID ];
			} 
			set
			{
				this[ Table.ColEventID ] = value;
			} 
		} // pis ValEventID
		/// <summary>
		///		Event record type.
		/// </summary><value>
		///		Value for EventKind column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValEventKind
		{
			get
			{
				return this[ Table.ColEventKind ];
			} 
			set
			{
				this[ Table.ColEventKind ] = value;
			} 
		} // pis ValEventKind
		/// <summary>
		///		Parent event record type.
		/// </summary><value>
		///		Value for EventEntryKind column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValEventEntryKind
		{
			get
			{
				return this[ Table.ColEventEntryKind ];
			} 
			set
			{
				this[ Table.ColEventEntryKind ] = value;
			} 
		} // pis ValEventEntryKind
		/// <summary>
		///		Publication record reference.
		/// </summary><value>
		///		Value for PublId column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPublID
		{
			get
			{
				return this[ Table.ColPublID ];
			} 
			set
			{
				this[ Table.ColPublID ] = value;
			} 
		} // pis ValPublID
		/// <summary>
		///		Reference to licence/permit record.
		/// </summary><value>
		///		Value for PermitID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPermitID
		{
			get
			{
				return this[ Table.ColPermitID ];
			} 
			set
			{
				this[ Table.ColPermitID ] = value;
			} 
		} // pis ValPermitID
		/// <summary>
		///		Permission status.
		/// </summary><value>
		///		Value for PermitStatus column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPermitStatus
		{
			get
			{
				return this[ Table.ColPermitStatus ];
			} 
			set
			{
				this[ Table.ColPermitStatus ] = value;
			} 
		} // pis ValPermitStatus
		/// <value>
		///		Value for PermitCodeID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValPermitCodeID
		{
			get
			{
				return this[ Table.ColPermitCodeID ];
			} 
			set
			{
				this[ Table.ColPermitCodeID ] = value;
			} 
		} // pis ValPermitCodeID
		/// <summary>
		///		Theme/project type: Intern, Research, Excursion, Delivery.
		/// </summary><value>
		///		Value for ThemeTypeId column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValThemeTypeID
		{
			get
			{
				return this[ Table.ColThemeTypeID ];
			} 
			set
			{
				this[ Table.ColThemeTypeID ] = value;
			} 
		} // pis ValThemeTypeID
		/// <summary>
		///		References an external contact, typically in an external entity.
		/// </summary><value>
		///		Value for ExtRelContactID column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValExtRelContactID
		{
			get
			{
				return this[ Table.ColExtRelContactID ];
			} 
			set
			{
				this[ Table.ColExtRelContactID ] = value;
			} 
		} // pis ValExtRelContactID
		/// <summary>
		///		External catalog number.
		/// </summary><value>
		///		Value for CatalogNumber column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValCatalogNumber
		{
			get
			{
				return this[ Table.ColCatalogNumber ];
			} 
			set
			{
				this[ Table.ColCatalogNumber ] = value;
			} 
		} // pis ValCatalogNumber
		/// <summary>
		///		Reference to RelationType (common records).
		/// </summary><value>
		///		Value for RelationType column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRelationType
		{
			get
			{
				return this[ Table.ColRelationType ];
			} 
			set
			{
				this[ Table.ColRelationType ] = value;
			} 
		} // pis ValRelationType
		/// <summary>
		///		Reference to other Object for parentage data (endophytes).
		/// </summary><value>
		///		Value for ObjectIDParentage column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValObjectIDParentage
		{
			get
			{
				return this[ Table.ColObjectIDParentage ];
			} 
			set
			{
				this[ Table.ColObjectIDParentage ] = value;
			} 
		} // pis ValObjectIDParentage
		/// <summary>
		///		Person registering the accession.
		/// </summary><value>
		///		Value for RegInit column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRegInit
		{
			get
			{
				return this[ Table.ColRegInit ];
			} 
			set
			{
				this[ Table.ColRegInit ] = value;
			} 
		} // pis ValRegInit
		/// <summary>
		///		Date of registration.
		/// </summary><value>
		///		Value for RegDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValRegDate
		{
			get
			{
				return this[ Table.ColRegDate ];
			} 
			set
			{
				this[ Table.ColRegDate ] = value;
			} 
		} // pis ValRegDate
		/// <summary>
		///		Person last modifying the accession.
		/// </summary><value>
		///		Value for ModInit column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValModInit
		{
			get
			{
				return this[ Table.ColModInit ];
			} 
			set
			{
				this[ Table.ColModInit ] = value;
			} 
		} // pis ValModInit
		/// <summary>
		///		Date of last modification.
		/// </summary><value>
		///		Value for ModDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValModDate
		{
			get
			{
				return this[ Table.ColModDate ];
			} 
			set
			{
				this[ Table.ColModDate ] = value;
			} 
		} // pis ValModDate
		/// <summary>
		///		Person registering the item.
		/// </summary><value>
		///		Value for ItemRegInit column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemRegInit
		{
			get
			{
				return this[ Table.ColItemRegInit ];
			} 
			set
			{
				this[ Table.ColItemRegInit ] = value;
			} 
		} // pis ValItemRegInit
		/// <summary>
		///		Date of registration.
		/// </summary><value>
		///		Value for ItemRegDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemRegDate
		{
			get
			{
				return this[ Table.ColItemRegDate ];
			} 
			set
			{
				this[ Table.ColItemRegDate ] = value;
			} 
		} // pis ValItemRegDate
		/// <summary>
		///		Person last modifying the accession.
		/// </summary><value>
		///		Value for ItemModInit column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemModInit
		{
			get
			{
				return this[ Table.ColItemModInit ];
			} 
			set
			{
				this[ Table.ColItemModInit ] = value;
			} 
		} // pis ValItemModInit
		/// <summary>
		///		Date of last modification.
		/// </summary><value>
		///		Value for ItemModDate column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValItemModDate
		{
			get
			{
				return this[ Table.ColItemModDate ];
			} 
			set
			{
				this[ Table.ColItemModDate ] = value;
			} 
		} // pis ValItemModDate
		/// <summary>
		///		Reference to user record indicating the user that has validated records in a group.
		/// </summary><value>
		///		Value for Checked column in the record
		/// </value>
		//-------------------------------------------------------------------
		public System.Object ValChecked
		{
			get
			{
				// This value is returned as an object. Whether it holds a user reference or DBNull
				// must be checked by the caller.
				return this[ Table.ColChecked ];
			} 
			set
			{
				this[ Table.ColChecked ] = value;
			} 
		} // pis ValChecked
		#endregion

	}
}
