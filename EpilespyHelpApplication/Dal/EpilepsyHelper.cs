/*
 * Replaces the navigation history with a new page, so the user cannot go back past it. Each method
 * inserts the page at a fixed position, copies the stack, then removes every page above the one it
 * keeps.
 */
namespace EpilespyHelpApplication.Dal
{
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;

    public class EpilepsyHelper
    {
        /// <summary>
        /// Example: stack [A,B,C] becomes [P,A,B,C], then A, B and C are removed, leaving only P.
        /// </summary>
        public static void ClearStackPanelAndNavigateFirst(
         Page firstPageToNavigate, INavigation  navigation)
        {   
            navigation.InsertPageBefore(firstPageToNavigate, navigation.NavigationStack[0]);

            // The loop works on a snapshot, so removals cannot shift which pages the indices point
            // to.
            List<Page> pagesToBeRemoved = navigation.NavigationStack.ToList();

            for (int i = 1; i < pagesToBeRemoved.Count; i++)
            {
                navigation.RemovePage(pagesToBeRemoved[i]);
            }
        }

        /// <summary>
        /// Needs at least two pages. Example: [A,B,C] becomes [A,P,B,C], then B and C are removed,
        /// leaving [A,P].
        /// </summary>
        public static void ClearStackPanelAndNavigateSecond(
         Page firstPageToNavigate, INavigation navigation)
        {
            navigation.InsertPageBefore(firstPageToNavigate, navigation.NavigationStack[1]);

            List<Page> pagesToBeRemoved = navigation.NavigationStack.ToList();

            for (int i = 2; i < pagesToBeRemoved.Count; i++)
            {
                navigation.RemovePage(pagesToBeRemoved[i]);
            }
        }

    }
}
