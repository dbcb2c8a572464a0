/*
 * Holds one shared numeric constant, rUeberstand, set to 20.
 */
namespace uConsts
{
    class uConsts
    {
        
        public const double rUeberstand = 20;
    }
}
