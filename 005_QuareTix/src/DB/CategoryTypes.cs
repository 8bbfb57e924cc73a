/*
 * Exposes category-type Guids parsed once, at type initialization, from Resource strings. A string
 * that Guid cannot parse makes the type initializer throw on first use of CategoryTypes.
 */
using System;
using QuareTix.Contracts;

namespace QuareTix.DB
{
    public class CategoryTypes
    {
        public static Guid AllCategories = new Guid(Resource.RS_CategoryTypes_AllCategories);
        public static Guid Available = new Guid(Resource.RS_CategoryTypes_Available);
        public static Guid Category = new Guid(Resource.RS_CategoryTypes_Category);
        public static Guid Favorites = new Guid(Resource.RS_CategoryTypes_Favorites);
        public static Guid Selection = new Guid(Resource.RS_CategoryTypes_Selection);
        public static Guid UserDefined = new Guid(Resource.RS_CategoryTypes_UserDefined);
    }
}
