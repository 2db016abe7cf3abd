/*
 * Holds one process-wide cache of all formulár types from CisFormularType, created on first
 * Instance access with double-checked locking. Construction runs loadList, whose ConvertToChild
 * builds a FormularType for each loaded ID; callers then look types up by ID or by name.
 */
using System;
using System.Collections.Generic;

namespace FitCentrum.Core
{
    /// <summary>
    /// Trieda na zobrazovanie dát v DataGridView. Zobraz všetky záznamy.
    /// </summary>
    [DBTable("CisFormularType", "")]
    public sealed class SingleFormularTypeList:StoreableEntityList
    {
        /// <summary>
        /// volatile so the unlocked check in Instance never sees a partly built list.
        /// </summary>
        private static volatile SingleFormularTypeList instance;
        private static object syncRoot = new Object();
        List<FormularType> listFormularType;
        public List<FormularType> ListFormularType
        {
            get { return listFormularType; }
        }
        /// <summary>
        /// Inicializuje triedu a načíta zoznam.
        /// </summary>
        private SingleFormularTypeList()
            : base(true)
        {
        }
        public static SingleFormularTypeList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SingleFormularTypeList();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Implementuje funkciu z triedy <StoreableEntityList>.
        /// </summary>
        internal override void ConvertToChild()
        {
            // Unlike the time-range list this one is not sorted, so its order is the order the
            // rows were loaded.
            listFormularType = new List<FormularType>();
            FormularType formularType;
            foreach (StoreableEntity s in entityList)
            {
                // Only the EntityID is taken from each untyped row; the FormularType(int)
                // constructor reloads the row by that key.
                formularType = new FormularType(s.EntityID);
                listFormularType.Add(formularType);
            }
        }
        /// <summary>
        /// Get položky zo zoznamu podľa ID
        /// </summary>
        /// <param name="id">EntityID</param>
        public FormularType this[int id]
        {
            get
            {
                foreach (FormularType formularType in listFormularType)
                {
                    if (id == formularType.EntityID)
                        return formularType;
                }
                return null;
            }
        }
        /// <summary>
        /// Get položky zo zoznamu podľa Name
        /// </summary>
        /// <param name="name">Názov</param>
        public FormularType this[String name]
        {
            get
            {
                foreach (FormularType formularType in listFormularType)
                {
                    // String == compares ordinally and case-sensitively, so "Form" and "form" are
                    // different names; the first match wins.
                    if (name == formularType.Name)
                        return formularType;
                }
                return null;
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
            // Formulár types do not take part in cascading deletes; any call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
