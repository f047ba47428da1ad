/*
 * Lists placeholder kinds for email text; the members take implicit values 0 to 15, so inserting
 * one in the middle renumbers every member after it.
 */
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

namespace EvmeVio.Application.Tools.Email
{
    public enum PlaceholderType
    {
        Salutation,
        CustomerCode,
        GivenName,
        Name,
        Birthday,
        TrainerName,
        AppointmentType,
        Date,
        AppAuthCode,
        TrainerEmail,
        MultiAppointmentNotification,
        HTMLMultiAppointmentNotification,
        LineFeed,
        OldDate,
        MessageBody,
        MessageSubject

    }
}
