/*
 * Orders tree nodes by their Key for a grouped view. Category and due-date groups compare keys as
 * text, while priority and progress groups compare them as integers. The view type and direction
 * are fixed at construction, and a descending direction reverses every result.
 */
using System;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using TreNotesM;

namespace TreNotesM
{
   internal class NonDefSortComparer : IComparer
      {
         // Параметры сортировки
         private ViewType GrpType;
         private bool bAsc;

        //==========
        // Конструктор
        //----------
         public NonDefSortComparer (ViewType AType, bool bDir)
         {
            GrpType = AType;
            bAsc = bDir;
         }

        //==========
        // Функция сравнения
        //----------
         int IComparer.Compare( Object Obj1, Object Obj2 )
         {
            // A view type not matched below leaves the result at 0, so every such pair counts as
            // equal.
            int iRes = 0;
            UltraTreeNode Node1 = (UltraTreeNode)Obj1;
            UltraTreeNode Node2 = (UltraTreeNode)Obj2;

            switch (GrpType)
            {
               case ViewType.CategoryView:
               {
                  // Category and due date groups are ordered by their key text using the current
                  // culture.
                  iRes = String.Compare (Node1.Key, Node2.Key);
               }
               break;

               case ViewType.DueDateView:
               {
                  iRes = String.Compare (Node1.Key, Node2.Key);
               }
               break;

               case ViewType.PriorityView:
               {
                  // Priority and progress keys must parse as integers, or Convert throws; a null
                  // key converts to 0.
                  int i1 = Convert.ToInt32(Node1.Key);
                  // Numeric comparison puts key "9" before "10", where a text comparison would put
                  // "10" first.
                  int i2 = Convert.ToInt32(Node2.Key);
                  if (i1 < i2) 
                     iRes = -1;
                  else if (i1 > i2) 
                     iRes = 1;
               }
               break;

               case ViewType.ProgressView:
               {
                  int i1 = Convert.ToInt32(Node1.Key);
                  int i2 = Convert.ToInt32(Node2.Key);
                  if (i1 < i2) 
                     iRes = -1;
                  else if (i1 > i2) 
                     iRes = 1;
               }
               break;
            }

            // Descending order negates the result, so -1 becomes 1 and the greater key sorts
            // first.
            if (!bAsc) iRes = -iRes;

            return iRes;
         }
      }
}
