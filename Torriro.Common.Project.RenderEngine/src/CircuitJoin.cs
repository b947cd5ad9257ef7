/*
 * Records a connection between two circuit entities, each paired with the join point on that
 * entity that the connection uses; the class only stores these four values and lets callers read
 * or replace any of them.
 */
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class CircuitJoin
    {
        private CircuitEntity entity1;
        private CircuitEntity entity2;
        private JoinPointType joinPoint1;
        private JoinPointType joinPoint2;

        public CircuitEntity Entity1
        {
            get => entity1;
            set => entity1 = value;
        }

        public CircuitEntity Entity2
        {
            get => entity2;
            set => entity2 = value;
        }

        public JoinPointType JoinPoint1
        {
            get => joinPoint1;
            set => joinPoint1 = value;
        }

        public JoinPointType JoinPoint2
        {
            get => joinPoint2;
            set => joinPoint2 = value;
        }

        /// <summary>
        /// Arguments come in entity and join-point pairs, so joinPoint1 belongs to entity1 and
        /// joinPoint2 to entity2; no null or consistency checks are made.
        /// </summary>
        public CircuitJoin(CircuitEntity entity1, JoinPointType joinPoint1, CircuitEntity entity2, JoinPointType joinPoint2)
        {
            this.entity1 = entity1;
            this.entity2 = entity2;
            this.joinPoint1 = joinPoint1;
            this.joinPoint2 = joinPoint2;
        }
    }
}
