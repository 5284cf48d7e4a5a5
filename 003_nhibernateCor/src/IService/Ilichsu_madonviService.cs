using System;
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    // Service interface for lịch sử biến động mã đơn vị
    public interface Ilichsu_madonviService : nhibernateDa.IBaseService<lichsu_madonvi, string>
    {
        lichsu_madonvi GetById(string id); // Get record by Id
        List<lichsu_madonvi> ListByCompany(string companyId); // List all records by company
        lichsu_madonvi CreateHistory(lichsu_madonvi history); // Create new history record
        lichsu_madonvi UpdateHistory(lichsu_madonvi history); // Update history record
        /// <summary>
        /// Looks up by the full triple of company, old code and new code, so one company may hold
        /// several rows for different code pairs.
        /// </summary>
        lichsu_madonvi GetExactMapping(string companyId, string oldCode, string newCode); // Find existing exact mapping
        
        // Chức năng nghiệp vụ tự động hóa theo dõi mã đơn vị
        lichsu_madonvi SaveDetected(string companyId, string oldCode, string newCode, DateTime? socialInsuranceUpdatedAt, string agencyCode);
        /// <summary>
        /// Takes a non-nullable applied time, unlike the nullable date kept on the entity.
        /// </summary>
        void ApplyAndUpdateCompany(string companyId, string oldCode, string newCode, DateTime appliedAt);
        /// <summary>
        /// Identifies the row by the same triple as the exact-mapping lookup rather than by Id.
        /// </summary>
        void MarkFailed(string companyId, string oldCode, string newCode, string diagnostic);
    }
}
