using System;

namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    // The OBEX result of a push that did not succeed, as BluetoothLibrary.SendFile maps it. The
    // receiver's refusals (client errors but the time-out) derive from BadRequestException, so a
    // caller that catches it takes every refusal.

    public class BadRequestException : Exception
    {
    }

    public class ConflictException : BadRequestException
    {
    }

    public class ForbiddenException : BadRequestException
    {
    }

    public class NotAcceptableException : BadRequestException
    {
    }

    public class NotFoundException : BadRequestException
    {
    }

    public class NotImplementedException : Exception
    {
    }

    public class RequestTimeoutException : Exception
    {
    }

    public class ServiceUnavailableException : Exception
    {
    }

    public class UnauthorizedException : BadRequestException
    {
    }
}
