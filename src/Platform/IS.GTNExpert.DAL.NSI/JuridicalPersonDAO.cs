/*
 * Reads juridical persons from JuridicalPersonSet through the unit of work given at construction,
 * either all rows or one by Id.
 */
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.DAL.NSI
{
    public class JuridicalPersonDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public JuridicalPersonDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public List<JuridicalPerson> GetAll()
        {
            // No WHERE or ORDER BY: every row comes back, in whatever order the server returns
            // them.
            return _unitOfWork.ExecuteQuery<JuridicalPerson>("SELECT * FROM [dbo].[JuridicalPersonSet]");
        }

        public JuridicalPerson GetById(long id)
        {
            // FirstOrDefault returns null when no row has this Id, and takes the first row the
            // server returns if several share it.
            return _unitOfWork.ExecuteQuery<JuridicalPerson>("SELECT * FROM [dbo].[JuridicalPersonSet] WHERE [Id] = {0}", id).FirstOrDefault();
        }
    }
}
