/*
 * Builds parts by handing requests to creator objects, through one shared factory that is created
 * on first use. On first read of Instance, the private constructor makes an instance of every
 * concrete IPartCreator in the executing assembly. Each request walks that list in order and
 * passes this factory and a CreateParameter to the first creator that claims the type number. If
 * no creator claims it, an exception is thrown. Origin and DbDataSource are public state that
 * creators can reach through the factory they receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Interface2D;
using uPartInterfaces;
using uTypes;

namespace Draw2D
{
    public  class DRALAVIKPartFactory : IPartFactory
    {
        private IDataSource dbData = null;

        /// <summary>
        /// Holds the shared factory, set on the first read of Instance and returned by every later
        /// read.
        /// </summary>
        private static DRALAVIKPartFactory instance = null;
        private List<IPartCreator> creators;
       

        public static DRALAVIKPartFactory Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new DRALAVIKPartFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// Default position for the overload of CreateNutByOD that takes no position; set to (0, 0)
        /// in the constructor, and only this class can change it.
        /// </summary>
        public IPoint2D Origin
        {
            get;
            private set;
        }

        private DRALAVIKPartFactory()
        {
            Origin = new Point2D(0, 0);
            creators = new List<IPartCreator>();

            try
            {
                Type type = typeof(IPartCreator);
                // Runs once, on first access of Instance. Every concrete IPartCreator in the
                // Draw2D assembly needs a public parameterless constructor. Otherwise the
                // exception ends the scan, keeping only creators added before it.
                foreach (Type pt in Assembly.GetExecutingAssembly().GetTypes().Where(p => type.IsAssignableFrom(p) && p.IsClass && !p.IsAbstract) )
                {
                    creators.Add((IPartCreator)Activator.CreateInstance(pt));
                }
            }
            catch (Exception e)
            {
                // The error is shown to the user and not rethrown, so construction finishes and
                // Instance still returns a factory with the creators gathered so far.
                System.Windows.Forms.MessageBox.Show(string.Format("Exception:{0}{1}{0}{0}Stacktrace:{0}{2}", Environment.NewLine, e.Message, e.StackTrace), "Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public Interface2D.IDataSource DbDataSource
        {
            get { return dbData; }
            set
            {
                if (value != dbData)
                {
                    dbData = value;
                }
            }
        }

        public IPart CreateNutByOD(double OD)
        {
            // Places the nut at Origin, so with no position given the result starts at (0, 0).
            return CreateNutByOD(OD, Origin);
        }

        public IPart CreateNutByOD(double OD, IPoint2D Position)
        {
            // The first creator claiming "630000" handles nuts and must also implement
            // IPartCreatorFromOD, or the cast yields null.
            foreach (IPartCreator creator in creators)
            {
                if (creator.IsResponsibleFor("630000"))
                {
                    return (creator as IPartCreatorFromOD).Create(this, new CreateParameter() { OD = OD, Position = Position });
                }
            }
            // Reached when no creator claims the nut type number, including when the list is
            // empty.
            throw new Exception(string.Format("DRALAVIKPartFactory: CreateNutByOD with OD = {0} failed!", OD));
        }

        public IPart CreatePart(ICreateParameter parameter)
        {
            // The first responsible creator wins, in the order GetTypes returned them. It must
            // implement IPartCreatorFromType.
            foreach (IPartCreator creator in creators)
            {
                if (creator.IsResponsibleFor(parameter.TypeNo))
                {
                    return (creator as IPartCreatorFromType).Create(this, parameter);
                }
            }
            throw new Exception(string.Format("DRALAVIKPartFactory: creation of part with n° {0} failed - no delegator shows responsibility!", parameter.TypeNo));
        }
    }
}
