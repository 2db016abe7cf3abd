using System;
using System.Windows.Forms;


namespace FitCentrum.Core
{
    /// <summary>
    /// Trieda implementuje daný TableProvider. Tieto triedy na základe ListuxxxxxList tried vypisuje do DataGridView.
    /// </summary>
    public abstract class TableProvider
    {
        /// <summary>
        /// Naplní riadky v DataGridView
        /// </summary>
        /// <param name="rows">Riadky z DataGridView</param>
        public abstract void FillRows(DataGridViewRowCollection rows);
        /// <summary>
        /// Vráti zoznam stĺpcou. Slúži na DataGridView.
        /// </summary>
        /// <returns></returns>
        public abstract DataGridViewColumn[] Columns();

        /// <summary>
        /// Vráti StoreableEntity podľa EntityID
        /// </summary>
        /// <param name="id">EntityID</param>
        /// <returns>EntityID</returns>
        public abstract StoreableEntity getEntity(int id);

        /// <summary>
        /// Pridá Entitu do dátového zdroja.
        /// </summary>
        /// <param name="s">StoreableEntity</param>
        public abstract void Add(StoreableEntity s);
        /// <summary>
        /// Vymaže Entitu z Dátového zdroja.
        /// </summary>
        /// <param name="s">StoreableEntity</param>
        /// <returns>EntityID zasiahnuteho/i radku/u</returns>
        public abstract String Remove(StoreableEntity s);

        /// <summary>
        /// Presunie položku v zozname o krok wyššie
        /// </summary>
        public abstract StoreableEntity Up(StoreableEntity s);
        /// <summary>
        /// Presunie položku v zozname o krok nižšie
        /// </summary>
        public abstract StoreableEntity Down(StoreableEntity s);

        /// <summary>
        /// Returns a new, unsaved entity for a grid row; the caller fills it in and passes it to
        /// Add.
        /// </summary>
        public abstract StoreableEntity createEntity();
    }
}
