/*
 * Looks up one physical person in PhysicalPersonSet through the unit of work passed to the
 * constructor.
 */
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.DAL.NSI
{
    public class PhysicalPersonDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public PhysicalPersonDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Физическое лицо по Id или null, если его нет.
        /// </summary>
        public PhysicalPerson GetById(long id)
        {
            // Without ORDER BY, FirstOrDefault keeps whichever matching row the server returns
            // first.
            return _unitOfWork.ExecuteQuery<PhysicalPerson>("SELECT * FROM [dbo].[PhysicalPersonSet] WHERE [Id] = {0}", id).FirstOrDefault();
        }
    }
}
