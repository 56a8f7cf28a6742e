/*
 * Static inventory helpers for a partial Inventories class: a check for whether a part number can
 * be deleted, raw SQL deletes and a soft-delete flag update, and lookup lists used to fill
 * selection fields. Every method opens its own FeroxDataContext in a using block and disposes it
 * before returning, so no connection or tracked state is shared between calls and they can be
 * called in any order. Code-table lists come from Codes filtered by CodeType, while
 * firearm-related lists come from their own tables. Group-to-type lists are built from
 * CodeLinksGTs, with "*" entries left out of the nested lists.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process; it starts as null until
        /// something assigns it.
        /// </summary>
        public static string SelectAWarehouse;
        /// <summary>
        /// Returns true only when the part number appears in none of the eight line or detail
        /// tables checked below. Any exception during the checks also yields false, so a database
        /// failure blocks deletion instead of allowing it.
        /// </summary>
        public static bool CanDeleteInventory(string PartNumber)
        {
            bool result = true;

            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // FirstOrDefault fetches at most one matching value and gives null when no row
                    // matches. That makes each check an existence test that stops at the first
                    // table holding a reference, without loading the rest of the rows.
                    var LN = (from x in dc.InventoryDetails where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }

                    LN = (from x in dc.InvoiceLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }

                    LN = (from x in dc.OrderLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }


                    LN = (from x in dc.OrderLineBOs where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }


                    LN = (from x in dc.QuoteLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }

                    LN = (from x in dc.CCVLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }

                    LN = (from x in dc.GRVLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }

                    LN = (from x in dc.CreditNoteLines where x.PartNumber == PartNumber select x.PartNumber).FirstOrDefault();
                    if (LN != null)
                    {
                        result = false;
                        return result;
                    }
                }
            }
            catch (Exception)
            {
                // Fails closed: for example, if the connection cannot open, the caller is told the
                // part cannot be deleted.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Physically removes the Inventory row matching both part number and barcode. A null
        /// argument is sent as an empty string, so it matches only rows whose value is empty and
        /// not rows holding NULL.
        /// </summary>
        public static void DeleteFromInventoryPB(string PartNumber, string Barcode)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // The {0} and {1} placeholders are passed to ExecuteCommand as query
                    // parameters rather than spliced into the SQL text.
                    dc.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber = {0} AND Barcode = {1}", PartNumber ?? "", Barcode ?? "");
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so callers see the database error
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Deletes a single InventoryWarehouse row by its ID. An ID with no matching row deletes
        /// nothing and raises no error.
        /// </summary>
        public static void DeleteFromInventoryWH( int ID)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    dc.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE ID = " +ID +"" );
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Soft delete: sets the Deleted column on the Inventory row matching part number and
        /// barcode, leaving the row in place. Null codes are sent as empty strings, as in
        /// DeleteFromInventoryPB.
        /// </summary>
        public static void UpdateInventoryDeleted(string ItemCode, string Barcode, int Deleted)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    dc.ExecuteCommand("UPDATE Inventory SET Deleted  = {0}  WHERE  PartNumber = {1} and Barcode = {2}", Deleted, ItemCode ?? "", Barcode ?? "");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Single-string holder types nested in Inventories, each exposing one list value.
        /// </summary>
        public class ItemSubType{
            public string subType{ get; set; }
        }
        public class ItemStageGroup{
            public string Stages { get; set; }
        }
        public class ItemStageGrade{
            public string grades { get; set; }
        }

        /// <summary>
        /// Returns one entry per warehouse, holding only its short name. The list is not sorted and
        /// is not de-duplicated.
        /// </summary>
        public static List<DivisionList> GetDivisions()
        {
            List<DivisionList> divisions = new List<DivisionList>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                divisions = (from T in dc.WareHouses
                             select new DivisionList
                             {
                                 Divisions = T.WarehouseShortName
                             }).ToList();
            }

            return divisions;
        }

        /// <summary>
        /// Lists InventoryGroup codes. Distinct comes before OrderBy, so a code stored twice
        /// appears once and the result is sorted by name.
        /// </summary>
        public static List<ItemGroup> GetItemGroup()
        {
            List<ItemGroup> groups = new List<ItemGroup>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                groups = (from T in dc.Codes
                          where T.CodeType == "InventoryGroup"
                          select new ItemGroup
                          {
                              Groups = T.Code1
                          }).Distinct().OrderBy(x => x.Groups).ToList();
            }

            return groups;
        }

        /// <summary>
        /// Same pattern as GetItemGroup, but for codes with CodeType "InventoryType".
        /// </summary>
        public static List<ItemType> GetItemType()
        {
            List<ItemType> itemTypes = new List<ItemType>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemTypes = (from T in dc.Codes
                             where T.CodeType == "InventoryType"
                             select new ItemType
                             {
                                 Types = T.Code1
                             }).Distinct().OrderBy(x => x.Types).ToList();
            }

            return itemTypes;
        }

        /// <summary>
        /// Despite the name, this reads codes whose CodeType is "InventoryCategory" and stores each
        /// one in the Brands property.
        /// </summary>
        public static List<ItemCategories> GetItemBrand()
        {
            List<ItemCategories> itemCategories = new List<ItemCategories>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemCategories = (from T in dc.Codes
                                  where T.CodeType == "InventoryCategory"
                                  select new ItemCategories
                                  {
                                      Brands = T.Code1
                                  }).Distinct().OrderBy(x => x.Brands).ToList();
            }

            return itemCategories;
        }

        /// <summary>
        /// Returns every FACalibres row as an entity, sorted by Calibre, with no filter.
        /// </summary>
        public static List<FACalibre> GetItemAltCal()
        {
            List<FACalibre> itemCalibres = new List<FACalibre>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemCalibres = (from T in dc.FACalibres
                                  select T).OrderBy(x => x.Calibre).ToList();
            }

            return itemCalibres;
        }
        /// <summary>
        /// Returns the calibres for one firearm type. A null FAType, or any exception during the
        /// query, yields an empty list instead of throwing.
        /// </summary>
        public static List<FACalibre> GetCalByFaType(string FAType)
        {
            List<FACalibre> itemCalibres = new List<FACalibre>();

            try
            {
                if (FAType != null)
                {
                    using (FeroxDataContext dc = new FeroxDataContext())
                    {
                        // The match ignores case and surrounding spaces on both sides, so an
                        // argument of " rifle" matches a stored "RIFLE".
                        itemCalibres = (from T in dc.FACalibres
                                        where T.FirearmType.ToUpper().Trim() == FAType.ToUpper().Trim()
                                        select T).OrderBy(x=>x.Calibre).ToList();
                    }
                }
            }
            catch (Exception)
            {

            }

            return itemCalibres;
        }
        /// <summary>
        /// Returns all FATypes rows as entities, ordered by FAType1.
        /// </summary>
        public static List<FAType> GetItemFATypes()
        {
            List<FAType> itemFATypes = new List<FAType>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemFATypes = (from T in dc.FATypes
                                select T).OrderBy(x => x.FAType1).ToList();
            }

            return itemFATypes;
        }

        /// <summary>
        /// Projects only the Model name from every FAModels row, sorted. Duplicates are kept
        /// because there is no Distinct.
        /// </summary>
        public static List<ItemAltModel> GetItemAltModels()
        {
            List<ItemAltModel> itemModels = new List<ItemAltModel>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemModels = (from T in dc.FAModels
                              select new ItemAltModel
                              {
                                  Model = T.Model
                              }).OrderBy(x => x.Model).ToList();
            }

            return itemModels;
        }
        /// <summary>
        /// Projects FAAction1 into Action for every FAActions row, sorted by that value.
        /// </summary>
        public static List<ItemAltAction> GetItemAltActions()
        {
            List<ItemAltAction> itemActions = new List<ItemAltAction>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemActions = (from T in dc.FAActions
                              select new ItemAltAction
                              {
                                  Action = T.FAAction1
                              }).OrderBy(x => x.Action).ToList();
            }

            return itemActions;
        }

        /// <summary>
        /// Part numbers for one division, restricted to rows not flagged Deleted and with
        /// Discontinued equal to 0. No ordering is applied.
        /// </summary>
        public static List<ItemPartnumber> GetItemCodes(string Division)
        {
            List<ItemPartnumber> itemPartnumbers = new List<ItemPartnumber>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemPartnumbers = (from T in dc.InventoryLookups
                                   where T.InventoryDivision == Division && T.Deleted == false && T.Discontinued == 0
                                   select new ItemPartnumber{
                                       Partnumber = T.PartNumber
                                   }).ToList();
            }

            return itemPartnumbers;
        }

        /// <summary>
        /// Same filter as the division overload but across all divisions.
        /// </summary>
        public static List<ItemPartnumber> GetItemCodes()
        {
            List<ItemPartnumber> itemPartnumbers = new List<ItemPartnumber>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemPartnumbers = (from T in dc.InventoryLookups
                                   where T.Deleted == false && T.Discontinued == 0
                                   select new ItemPartnumber
                                   {
                                       Partnumber = T.PartNumber
                                   }).ToList();
            }

            return itemPartnumbers;
        }

        /// <summary>
        /// Descriptions for one division under the same Deleted and Discontinued filter as
        /// GetItemCodes. Duplicate descriptions are kept.
        /// </summary>
        public static List<ItemDesc> GetDescription(string Division)
        {

            List<ItemDesc> itemDescs = new List<ItemDesc>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemDescs = (from T in dc.InventoryLookups
                             where T.InventoryDivision == Division && T.Deleted == false && T.Discontinued == 0
                             select new ItemDesc
                             {
                                 Description = T.Description
                             }).ToList();
            }

            return itemDescs;
        }


        /// <summary>
        /// Barcodes for one division under the same active-item filter.
        /// </summary>
        public static List<ItemBarcode> GetItemBarcodes(string Division)
        {
            List<ItemBarcode> Barcodes = new List<ItemBarcode>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                Barcodes = (from T in dc.InventoryLookups
                            where T.InventoryDivision == Division && T.Deleted == false && T.Discontinued == 0
                            select new ItemBarcode
                            {
                                barcode = T.Barcode
                            }).ToList();
            }
            return Barcodes;
        }
        /// <summary>
        /// Types linked to a group in CodeLinksGTs, de-duplicated but not sorted. Unlike
        /// GetGroupTypesList, a "*" type is not filtered out here.
        /// </summary>
        public static List<ItemType> GetTypesByGroup(string Group)
        {
            List<ItemType> itemTypes = new List<ItemType>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                itemTypes = (from T in dc.CodeLinksGTs
                             where T.InventoryGroup == Group 
                            select new ItemType
                            {
                                Types = T.InventoryType

                            }).Distinct().ToList();
            }
            return itemTypes;
        }

        /// <summary>
        /// Builds one entry per inventory group, each with its linked types sorted alphabetically.
        /// The "*" wildcard is excluded both as a type and as a group. For example, rows (A,X),
        /// (A,*), (*,Y) and (B,Z) produce A:[X] and B:[Z]. The order of groups is whatever the
        /// grouping returns, not sorted.
        /// </summary>
        public static List<GroupTypeList> GetGroupTypesList()
        {
            List<GroupTypeList> Parameters = new List<GroupTypeList>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // Rows with type "*" are removed in the query, so a group whose only link is "*"
                // forms no group at all and is left out of the result.
                var results = (from x in dc.CodeLinksGTs
                               where x.InventoryType != "*"
                               group x by new { x.InventoryGroup }
                                   into grouped
                               select grouped).ToList();

                // The grouped rows were already materialised by ToList, so this loop and the inner
                // OrderBy run in memory after the query.
                foreach (var result in results)
                {
                    // A group key of "*" is skipped here, because the query filter applies only to
                    // the type column.
                    if (result.Key.InventoryGroup != "*")
                    {
                        GroupTypeList p = new GroupTypeList();
                        p.Group = result.Key.InventoryGroup;
                        p.TypeList = new List<ItemType>();
                        // Types are sorted within each group, so TypeList is always alphabetical
                        // even though the groups themselves are not.
                        foreach (var dt in result.OrderBy(x => x.InventoryType))
                        {
                            if (dt.InventoryType != "*")
                            {
                                ItemType Det = new ItemType();
                                Det.Types = dt.InventoryType;
                                p.TypeList.Add(Det);

                            }
                        }

                        Parameters.Add(p);
                    }
                }
            }

            return Parameters;
        }
        

        /// <summary>
        /// Same construction as the parameterless overload, but keeps only the group equal to
        /// InvGroup. Group keys are unique after grouping, so the result has zero or one entry, and
        /// zero when no link for that group has a type other than "*".
        /// </summary>
        public static List<GroupTypeList> GetGroupTypesList(string InvGroup)
        {
            List<GroupTypeList> Parameters = new List<GroupTypeList>();

            using (FeroxDataContext dc = new FeroxDataContext())
            {
                var results = (from x in dc.CodeLinksGTs
                               where x.InventoryType != "*"
                               group x by new { x.InventoryGroup }
                                   into grouped
                               select grouped).ToList();

                foreach (var result in results)
                {
                    // The comparison runs in memory with C# string equality, so it is exact and
                    // case-sensitive. Unlike the parameterless overload, passing "*" here returns
                    // the "*" group.
                    if (result.Key.InventoryGroup == InvGroup)
                    {
                        GroupTypeList p = new GroupTypeList();
                        p.Group = result.Key.InventoryGroup;
                        p.TypeList = new List<ItemType>();
                        foreach (var dt in result.OrderBy(x => x.InventoryType))
                        {
                            if (dt.InventoryType != "*")
                            {
                                ItemType Det = new ItemType();
                                Det.Types = dt.InventoryType;
                                p.TypeList.Add(Det);

                            }
                        }

                        Parameters.Add(p);
                    }
                }
            }

            return Parameters;
        }
    }
}
