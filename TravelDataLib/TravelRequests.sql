CREATE TABLE TravelRequests (
    Id NVARCHAR(36) PRIMARY KEY NOT NULL,
    Name NVARCHAR(100),
    Justification NVARCHAR(500),
    RequesterId NVARCHAR(50),
    TravelEstimate FLOAT,
    VendorReservationId NVARCHAR(36),
    WorkflowInstanceId NVARCHAR(36),
    CreationDate DATETIME,
    ApprovalManagerId NVARCHAR(50),
    IsApproved BIT NOT NULL DEFAULT 0,
    IsComplete BIT NOT NULL DEFAULT 0
);
