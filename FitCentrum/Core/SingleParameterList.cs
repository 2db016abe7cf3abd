/*
 * Holds the one shared list of named settings from the Parameter table and keeps a fixed set of
 * them filled. ConvertToChild builds a Parameter for each loaded ID. The indexers find one by ID
 * or by ValueName, and FillRows shows ID, name, description and value. CheckAllParams walks
 * thirteen names in a fixed order and stops at the first missing or empty one, so filling every
 * gap takes repeated calls until it returns null.
 */
using System;
using System.Collections.Generic;
using FitCentrum.Store;
using System.Windows.Forms;
using System.Data;

namespace FitCentrum.Core
{
    [DBTable( "Parameter", "" )]
    public sealed class SingleParameterList : StoreableEntityList
    {
        private static volatile SingleParameterList instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Stays null until ConvertToChild fills it, so the indexers, FillRows and CheckAllParams
        /// need it to have run first.
        /// </summary>
        List<Parameter> listParameter;
        public List<Parameter> ListParameter {
            // Returns the list object itself, so CheckAllParams and callers add to and remove from
            // the shared list directly.
            get { return listParameter; }
        }

        private SingleParameterList() : base (true)
        {

        }

        public static SingleParameterList Instance
        {
            get
            {
                // The null check runs outside the lock and again inside it, so only one thread
                // ever creates the list.
                if ( instance == null )
                {
                    lock ( syncRoot )
                    {
                        if ( instance == null )
                            instance = new SingleParameterList();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Each loaded record is read again by its ID as a Parameter, in the order of entityList,
        /// and the new list replaces any earlier one.
        /// </summary>
        internal override void ConvertToChild()
        {
            listParameter = new List<Parameter>();
            Parameter parameter;
            foreach ( StoreableEntity se in entityList )
            {
                parameter = new Parameter( se.EntityID );
                listParameter.Add( parameter );
            }
        }

        /// <summary>
        /// Nalezení záznamu podle ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Parameter this[int id] {
            get {
                // This is a linear search. With duplicate IDs the first wins, and a missing ID
                // gives null.
                foreach ( Parameter parameter in listParameter ) {
                    if ( id == parameter.EntityID ) {
                        return parameter;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Lookup by ValueName is case-sensitive, and the first match wins.
        /// </summary>
        public Parameter this[string name] {
            get {
                foreach ( Parameter parameter in listParameter ) {
                    if ( name == parameter.ValueName ) {
                        return parameter;
                    }
                }
                // CheckAllParams relies on this null to detect a missing name, so callers must
                // handle it too.
                return null;
            }
        }

        /// <summary>
        /// Clearing first means a repeated call replaces the grid rows. The four cells follow the
        /// order of the list.
        /// </summary>
        public override void FillRows( DataGridViewRowCollection rows )
        {
            rows.Clear();
            foreach ( Parameter parameter in listParameter ) {
                // Adding "" turns the ID into text, so every cell of the row is a string.
                String[] row = { parameter.EntityID + "", 
                                   parameter.ValueName, parameter.ValueDescription, parameter.ValueValue };
                rows.Add( row );
            }
        }

        public override void DeleteForein( string columnName, int value )
        {
            // Any call throws, so parameters cannot be removed through a foreign-key delete.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Missing or empty parameters are recreated with their defaults. The recreated parameter
        /// is only added to the list and not saved here. The method returns the first parameter it
        /// had to recreate, or null when everything is filled, so one parameter is fixed per call.
        /// </summary>
        public Parameter CheckAllParams()
        {
            // For example, if Adr2 has an empty value and PSC is missing, the first call deletes
            // Adr2 and returns a new Adr2. The second call returns a new PSC, and the third
            // returns null once the rest is filled.
            Parameter parameter;
            // Each block below has the same shape: look up by name, replace the parameter if it is
            // missing or empty, and otherwise set its type and go on to the next name.
            parameter = this["NazevSpolecnosti"];
            // An empty value counts as missing. The old record is deleted from the database before
            // its replacement is added.
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    // Removing the old parameter first matters because the name lookup returns the
                    // first match. If the empty record stayed ahead of its appended replacement,
                    // every later call would find it again and recreate the same parameter.
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "NazevSpolecnosti";
                parameter.ValueDescription = "Název společnosti";
                parameter.ValueValue = "DemoFit";
                // The type is set together with the default value, so a recreated parameter
                // carries the same type that is forced on an existing one further down.
                parameter.valueType = DbType.String;
                // The parameter is appended at the end, so the next call finds it by name and
                // moves on to Adr1.
                ListParameter.Add( parameter );
                return parameter;
            }
            // The stored type is forced on every pass, even for parameters that already exist.
            parameter.valueType = DbType.String;
            parameter = this["Adr1"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "Adr1";
                parameter.ValueDescription = "Sídlo společnosti: Ulice a číslo popisné";
                parameter.ValueValue = "Ulice 12";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            parameter = this["Adr2"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "Adr2";
                parameter.ValueDescription = "Sídlo společnosti: Městská část";
                parameter.ValueValue = "Městská část";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            parameter = this["Misto"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "Misto";
                parameter.ValueDescription = "Sídlo společnosti: Město";
                parameter.ValueValue = "Město";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            // The post code default contains a space, so it stays a String like the other address
            // parts.
            parameter = this["PSC"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "PSC";
                parameter.ValueDescription = "Sídlo společnosti: PSČ";
                parameter.ValueValue = "123 45";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            // IČ and DIČ are kept as String, even though the IČ default is all digits, and the DIČ
            // default starts with letters.
            parameter = this["IC"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "IC";
                parameter.ValueDescription = "IČ";
                parameter.ValueValue = "12345678";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            parameter = this["DIC"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "DIC";
                parameter.ValueDescription = "DIČ";
                parameter.ValueValue = "CZ12345678";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            parameter = this["DPH_hi"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "DPH_hi";
                parameter.ValueDescription = "Základní sazba DPH";
                parameter.ValueValue = "20";
                // The VAT rates are whole percentages, stored as Int16 text.
                parameter.valueType = DbType.Int16;
                ListParameter.Add( parameter );
                return parameter;
            }
            // Only the type is changed here. The stored text is not checked to be a whole number.
            parameter.valueType = DbType.Int16;
            parameter = this["DPH_lo"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "DPH_lo";
                parameter.ValueDescription = "Snížená sazba DPH";
                parameter.ValueValue = "10";
                parameter.valueType = DbType.Int16;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.Int16;
            // voucher_time, borrowed_key and activity_beep all default to "true" when recreated.
            parameter = this["voucher_time"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "voucher_time";
                parameter.ValueDescription = "Nastavení, zda se na stvrzence má zobrazovat i čas (nebo jen datum)";
                parameter.ValueValue = "true";
                // The flags are kept as the text "true" or "false" with a Boolean type.
                parameter.valueType = DbType.Boolean;
                ListParameter.Add( parameter );
                return parameter;
            }
            // Only emptiness is checked, so any non-empty text, even one that is not "true" or
            // "false", passes and keeps its value.
            parameter.valueType = DbType.Boolean;
            parameter = this["borrowed_key"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "borrowed_key";
                parameter.ValueDescription = "Nastavení, zda evidovat klíčky od skřínky a při vstupu zákazníka zadávat její číslo";
                parameter.ValueValue = "true";
                parameter.valueType = DbType.Boolean;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.Boolean;
            parameter = this["activity_beep"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "activity_beep";
                parameter.ValueDescription = "Pípnutí při stisku tlačítka s aktivitou pro jistotu zvolení akce";
                parameter.ValueValue = "true";
                parameter.valueType = DbType.Boolean;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.Boolean;
            // This is the last name checked. Once it passes, the method falls through to return
            // null.
            parameter = this["podekovani"];
            if ( parameter == null || parameter.ValueValue == "" ) {
                if ( parameter != null ) {
                    ListParameter.Remove( parameter );
                    parameter.deleteEntity();
                }
                parameter = new Parameter();
                parameter.ValueName = "podekovani";
                parameter.ValueDescription = "Text poděkování při tisku složenky (zcela dole)";
                parameter.ValueValue = "Děkujeme Vám za návštěvu";
                parameter.valueType = DbType.String;
                ListParameter.Add( parameter );
                return parameter;
            }
            parameter.valueType = DbType.String;
            // null means every parameter checked here is present and not empty.
            return null;
        }
    }
}
