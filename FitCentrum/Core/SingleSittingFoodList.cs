/*
 * Keeps one shared, lazily created list of sitting-food entities, rebuilt as typed SittingFood
 * objects from the base class's generic entity list. ID and sitting lookups scan that typed list,
 * which is null until ConvertToChild fills it.
 */
using System;
using System.Collections.Generic;
using Scimore.Data;

namespace FitCentrum.Core
{
   [DBTable("SittingFood")]
   public sealed class SingleSittingFoodList : StoreableEntityList
   {
      #region Fields

      /// <summary>
      /// Volatile so reads outside the lock see the assigned instance.
      /// </summary>
      private static volatile SingleSittingFoodList instance;
      private static Object syncRoot = new Object();

      #endregion

      private List<SittingFood> listSittingFood;

      public List<SittingFood> ListSittingFood { get { return listSittingFood; } }


      #region Constructors

      private SingleSittingFoodList()
         : base(true)
      {

      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Vrací jedinečnou instanci seznamu entit fitness centra
      /// </summary>
      public static SingleSittingFoodList Instance
      {
         get
         {
            if (instance == null)
            {
               lock (syncRoot)
               {
                  // Rechecked inside the lock so two threads that both passed the first check
                  // cannot create two instances.
                  if (instance == null)
                     instance = new SingleSittingFoodList();
               }
            }

            return instance;
         }
      }

      #endregion


      /// <summary>
      /// Vytvoření instance potomků z obecného seznamu potomků
      /// </summary>
      
      #region Interface Implementation

      internal override void ConvertToChild()
      {
         // A fresh list replaces the old one, so repeated conversions do not pile up duplicates.
         listSittingFood = new List<SittingFood>();
         SittingFood sittingFood;
         foreach (StoreableEntity se in entityList)
         {
            sittingFood = new SittingFood(se.EntityID);
            listSittingFood.Add(sittingFood);
         }
      }

      #endregion //Interface Implementation

      public SittingFood this[int id]
      {
         get
         {
            foreach (SittingFood sf in listSittingFood)
               if (id == sf.EntityID)
                  return sf;
            // Returns null rather than throwing when no entity has this ID.
            return null;
         }
      }

      /// <summary>
      /// Matches by EntityID, so any Sitting with the same ID matches; no match gives an empty
      /// list.
      /// </summary>
      internal List<SittingFood> FiltrBySitting(Sitting sitting)
      {
         List<SittingFood> outputList = new List<SittingFood>();
         foreach (SittingFood sittingFood in ListSittingFood)
            if (sittingFood.SittingID == sitting.EntityID)
               outputList.Add(sittingFood);
         return outputList;
      }

      public override void DeleteForein(string columnName, int value)
      {
         throw new NotImplementedException();
      }
   }

}
