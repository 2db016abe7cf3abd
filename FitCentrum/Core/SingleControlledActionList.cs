/*
 * Keeps one process-wide list of controlled actions from the CisControlledAction table, with
 * lookups by ID or by name. ConvertToChild turns the loaded entityList into ControlledAction
 * objects held in listControlledAction. Until ConvertToChild has run, that list is null, and both
 * indexers throw in their foreach.
 */
using System;
using System.Collections.Generic;
using Scimore.Data;
using System.Threading;

namespace FitCentrum.Core
{
  /// <summary>
  /// Thread safe Singleton for the controlled action list
  /// </summary>
  [DBTable("CisControlledAction", "")]
  public sealed class SingleControlledActionList : StoreableEntityList
  {
    /// <summary>
    /// Lock object that guards creation of the single instance.
    /// </summary>
    private static object syncRoot = new Object();

    /// <summary>
    /// Declared volatile so a thread reading it outside the lock sees a fully published instance.
    /// </summary>
    private static volatile SingleControlledActionList instance;

    private List<ControlledAction> listControlledAction;

    public List<ControlledAction> ListControlledAction
    {
      get { return listControlledAction; }
    }

    public SingleControlledActionList()
      : base(true)
    {
    }

    public static SingleControlledActionList Instance
    {
      get
      {
        // Double-checked locking: the outer check skips the lock once the instance exists. The
        // inner check stops a thread that waited on the lock from creating a second instance.
        if (instance == null)
        {
          lock (syncRoot)
          {
            if (instance == null)
              instance = new SingleControlledActionList();
          }
        }

        return instance;
      }
    }

    internal override void ConvertToChild()
    {
      // The list is rebuilt from scratch on each call, so earlier ControlledAction objects are
      // replaced, not merged.
      listControlledAction = new List<ControlledAction>();

      ControlledAction newControlledAction;

      foreach (StoreableEntity loadedEntity in this.entityList)
      {
        // Only the EntityID is carried over, and a new ControlledAction is constructed from it.
        newControlledAction = new ControlledAction(loadedEntity.EntityID);
        listControlledAction.Add(newControlledAction);
      }
    }


    public ControlledAction this[int id]
    {
      get
      {
        // Linear search that returns the first action with this ID, or null when none matches.
        foreach (ControlledAction ca in listControlledAction)
        {
          if (id == ca.EntityID)
          {
            return ca;
          }
        }
        return null;
      }

    }

    public ControlledAction this[string name]
    {
      get
      {
        // Compares with string ==, so matching is ordinal and case-sensitive. Returns the first
        // match or null.
        foreach (ControlledAction ca in listControlledAction)
        {
          if (name == ca.Name)
          {
            return ca;
          }
        }
        return null;
      }
    }

    #region Abstract implimentation

    public override void DeleteForein(string columnName, int value)
    {
      throw new NotSupportedException();
    }

    #endregion
  }
}
