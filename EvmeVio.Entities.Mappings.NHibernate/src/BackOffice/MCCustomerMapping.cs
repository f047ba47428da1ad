/*
 * Maps MCCustomer onto the Customers table with Fluent NHibernate, giving each property its column
 * name, a length and, for a few, an index or custom type. The constructor calls base() first, so
 * the MCEntityMapping setup runs before these column maps, and the DomainIdColumnName override
 * supplies CustomerId to that base. Many property names differ from their columns (AccountNumber
 * is BankAccountNumber, FirstName is GivenName, LastName is Name, CellularBusiness is
 * MobilBusiness), so hand-written SQL must use the column names.
 */
using FluentNHibernate.Mapping;
using NHibernate.Type;
using EvmeVio.Entities.BackOffice;
using EvmeVio.ApplicationFramework.Database.NHibernate;

namespace EvmeVio.Entities.Mappings.NHibernate.BackOffice
{
    public class MCCustomerMapping : MCEntityMapping<MCCustomer>
    {
        public MCCustomerMapping() : base()
        {
            // The table name is set explicitly here, while the invoice mappings in this document
            // never call Table and take their table names from their base class or Fluent
            // NHibernate's defaults.
            Table("Customers");

            // Length sets the declared column size, here 50 characters for the bank account
            // number.
            Map(c => c.AccountNumber).Column("BankAccountNumber").Length(50);
            // The flag columns that use IntBoolUserType are converted through it rather than
            // through NHibernate's default type for the property, while GroupFitnessOnly and
            // FirmaSchonarbeitsplatz are mapped without it.
            Map(c => c.AllowMails).Column("AllowMails").CustomType<IntBoolUserType>();
            Map(c => c.AllowMarketingMails).Column("AllowMarketingMails").CustomType<IntBoolUserType>();

            Map(c => c.AlternativeAccountHolder).Column("BankAltAccountHolder").Length(60);
            Map(c => c.ApiId).Column("EvmeVioApiId").Length(36);
            Map(c => c.BankIdendificationCode).Column("BankIdCode").Length(50);
            Map(c => c.BankName).Column("BankName").Length(50);
            Map(c => c.BIC).Column("BIC").Length(11);
            // Index adds a named, non-unique index when the schema is generated; Birthday,
            // FirstName and LastName are the only indexed columns in this mapping.
            Map(c => c.Birthday).Column("Birthday").Index("MCCustomer_birthday");
            Map(c => c.CancellationDate).Column("CancellationDate");
            Map(c => c.Cellular).Column("Cellular").Length(50);
            Map(c => c.CellularBusiness).Column("MobilBusiness").Length(50);
            Map(c => c.CheckCount).Column("CheckCount");
            Map(c => c.CheckInDenied).Column("CheckInDenied").CustomType<IntBoolUserType>();
            Map(c => c.CheckInDenyReason).Column("CheckInDenyReason").Length(4096);
            Map(c => c.CheckInRestrictionType).Column("CheckInRestriction");
            Map(c => c.City).Column("City").Length(50);
            Map(c => c.CompleteCheckCount).Column("CompleteCheckCount");
            Map(c => c.ContractCancelled).Column("ContractCancelled").CustomType<IntBoolUserType>();
            Map(c => c.ContractSuspended).Column("ContractSuspended").CustomType<IntBoolUserType>();
            Map(c => c.Country).Column("Country").Length(50);
            Map(c => c.CRMCategoryId).Column("CRMCategoryId").Length(36);
            Map(c => c.CRMLocationId).Column("CRMLocationId").Length(36);
            Map(c => c.CustomerNo).Column("CustomerNr");
            Map(c => c.CustomerState).Column("CustomerState");
            Map(c => c.Editor).Column("Editor").Length(255);
            Map(c => c.Email).Column("Email").Length(255);
            Map(c => c.ExternalContractDescription).Column("ExternalContractDescription").Length(255);
            Map(c => c.FamilyDoctor).Column("FamilyDoctor").Length(50);
            Map(c => c.Fax).Column("Fax").Length(50);
            // Gender is stored in a one byte wide TINYINT column.
            Map(c => c.Gender).Column("Gender").CustomSqlType("TINYINT");
            Map(c => c.FirstName).Column("GivenName").Length(50).Index("MCCustomer_firstname");
            Map(c => c.GroupFitnessOnly).Column("GroupFitnessOnly");
            Map(c => c.IBAN).Column("IBAN").Length(42);
            Map(c => c.ImportDate).Column("ImportDate");
            Map(c => c.ImportId).Column("ImportId").Length(64);
            Map(c => c.IsCheckedIn).Column("IsCheckedIn").CustomType<IntBoolUserType>();
            Map(c => c.IsImported).Column("IsImported").CustomType<IntBoolUserType>();
            // Length(int.MaxValue) requests the largest text type the dialect offers, so Keywords
            // and Other are effectively unbounded.
            Map(c => c.Keywords).Column("Keywords").Length(int.MaxValue);
            Map(c => c.LastCheck).Column("LastCheck");
            Map(c => c.LastName).Column("Name").Length(50).Index("MCCustomer_lastname");
            Map(c => c.Other).Column("Other").Length(int.MaxValue);
            Map(c => c.Phone).Column("Phone").Length(50);
            Map(c => c.PhoneBusiness).Column("PhoneBusiness").Length(50);
            // The related user is kept as a 36-character id in RelatedUserId, like ApiId and the
            // CRM ids, and no association to another entity is mapped.
            Map(c => c.RelatedUser).Column("RelatedUserId").Length(36);
            Map(c => c.SkypeName).Column("SkypeName").Length(50);
            Map(c => c.Street1).Column("Street1").Length(100);
            Map(c => c.Street2).Column("Street2").Length(100);
            Map(c => c.SuspendedFrom).Column("SuspendedFrom");
            Map(c => c.SuspendedUntil).Column("SuspendedUntil");
            Map(c => c.Template).Column("Template").Length(255);
            Map(c => c.ValidFrom).Column("ValidFrom").Length(20);
            Map(c => c.ValidTill).Column("ValidTill").Length(20);
            Map(c => c.Zip).Column("Zip").Length(10);

            // The Firma and Aktivierung groups use shortened column names such as FiKK, FiRV, FiBG
            // and AktWeg, so the property name does not give the column.
            Map(c => c.FirmaPosition).Column("FiPosition").Length(250);
            Map(c => c.FirmaTaetigkeit).Column("FiTaetigkeit").Length(250);
            Map(c => c.FirmaSchonarbeitsplatz).Column("FiSchonarbeitsplatz");
            Map(c => c.FirmaZugehoerigkeit).Column("FiZugehoerigkeit").Length(10);
            Map(c => c.FirmaKrankenkasse).Column("FiKK").Length(250);
            Map(c => c.FirmaRentenversicherung).Column("FiRV").Length(250);
            Map(c => c.FirmaBerufsgenossenschaft).Column("FiBG").Length(250);

            Map(c => c.Aktivierungsweg).Column("AktWeg").Length(250);
            Map(c => c.AktivierungEmpfohlenVon).Column("AktEmpfVon").Length(250);
            Map(c => c.AktivierungBemerkung).Column("AktBemerkung").Length(2048);
            Map(c => c.AktivierungDatum).Column("AktDatum").Length(10);

        }

        /// <summary>
        /// The domain id lives in CustomerId here, while every other mapping in this document
        /// returns DomainId.
        /// </summary>
        protected override string DomainIdColumnName
        {
            get { return "CustomerId"; }
        }
    }
}
