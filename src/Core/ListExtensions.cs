/*
 * Moves one element of a non-generic list by a signed offset, throwing if the offset is zero or if
 * the source or target index falls outside the list.
 */
using System;
using System.Collections;

namespace Hofsuite.Core {
    internal static class ListExtensions {
        public static void MoveItem( this IList list, int position, int direction ) {
            if ( direction == 0 ) {
                throw new ArgumentOutOfRangeException( "The parameter 'offset' should not be 0!" );
            }
            if ( position < 0 || position >= list.Count ) {
                throw new ArgumentOutOfRangeException( "The parameter 'position' is out of list range!" );
            }
            var newPosition = position + direction;
            if ( newPosition < 0 || newPosition >= list.Count ) {
                throw new ArgumentOutOfRangeException( "The parameters 'position' and 'offset' leads to no valid list item!" );
            }

            var item = list[position];
            // Removing the item first does not shift the target slot, so moving index 1 by +2 in
            // [a,b,c,d] gives [a,c,d,b].
            list.RemoveAt( position );
            list.Insert( newPosition, item );
        }
    }
}
